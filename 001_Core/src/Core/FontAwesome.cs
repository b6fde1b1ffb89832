/*
 * Holds a flat table of named one-character strings, each a single code point in the Unicode
 * Private Use Area, from U+F000 (Glass) up to U+F23A (Medium). Callers place these strings in
 * text, and what appears depends entirely on the font the text is drawn with, since that area has
 * no standard glyphs. The class has no methods and no instance state. Every entry is a public
 * static field read by name, and the parameterless constructor does nothing. Many names are
 * aliases holding the same code point, so choosing between them changes only how the call site
 * reads.
 */
using Core;
using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Acts only as a container for the static fields below. Nothing here depends on an instance,
    /// and there is no lookup by string, so each glyph is reached by its field name at compile
    /// time.
    /// </summary>
    public class FontAwesome
    {
        /// <summary>
        /// Constructing an instance sets up nothing. C# lets static members be reached only through
        /// the type name, so an instance cannot even read the fields.
        /// </summary>
        public FontAwesome() { }
        /// <summary>
        /// Each field is static but neither const nor readonly. The type initializer sets it once,
        /// and any later assignment anywhere changes the value for every reader in the process. The
        /// declarations run in ordinal alphabetical order of name (uppercase before lowercase, so
        /// HSquare precedes HackerNews). Because of that order, aliases of one code point are
        /// scattered rather than side by side, as the notes on later entries show.
        /// </summary>
        public static String Adjust = "\uF042";
        public static String Adn = "\uF170";
        public static String AlignCenter = "\uF037";
        public static String AlignJustify = "\uF039";
        public static String AlignLeft = "\uF036";
        public static String AlignRight = "\uF038";
        public static String Ambulance = "\uF0F9";
        public static String Anchor = "\uF13D";
        public static String Android = "\uF17B";
        public static String Angellist = "\uF209";
        public static String AngleDoubleDown = "\uF103";
        public static String AngleDoubleLeft = "\uF100";
        public static String AngleDoubleRight = "\uF101";
        public static String AngleDoubleUp = "\uF102";
        public static String AngleDown = "\uF107";
        public static String AngleLeft = "\uF104";
        public static String AngleRight = "\uF105";
        public static String AngleUp = "\uF106";
        public static String Apple = "\uF179";
        public static String Archive = "\uF187";
        public static String AreaChart = "\uF1FE";
        public static String ArrowCircleDown = "\uF0AB";
        public static String ArrowCircleLeft = "\uF0A8";
        /// <summary>
        /// Code points are not grouped by name. ArrowCircleODown is F01A while ArrowCircleDown is
        /// F0AB, and ArrowCircleOLeft jumps to F190. A new entry's value therefore cannot be
        /// inferred from its neighbours and must be taken from the font's own mapping.
        /// </summary>
        public static String ArrowCircleODown = "\uF01A";
        public static String ArrowCircleOLeft = "\uF190";
        public static String ArrowCircleORight = "\uF18E";
        public static String ArrowCircleOUp = "\uF01B";
        public static String ArrowCircleRight = "\uF0A9";
        public static String ArrowCircleUp = "\uF0AA";
        public static String ArrowDown = "\uF063";
        public static String ArrowLeft = "\uF060";
        public static String ArrowRight = "\uF061";
        public static String ArrowUp = "\uF062";
        public static String Arrows = "\uF047";
        public static String ArrowsAlt = "\uF0B2";
        public static String ArrowsH = "\uF07E";
        public static String ArrowsV = "\uF07D";
        public static String Asterisk = "\uF069";
        public static String At = "\uF1FA";
        /// <summary>
        /// Automobile and Car further down hold the same code point, F1B9. The two names are
        /// interchangeable, and editing one without the other would make them draw different
        /// glyphs.
        /// </summary>
        public static String Automobile = "\uF1B9";
        public static String Backward = "\uF04A";
        public static String Ban = "\uF05E";
        /// <summary>
        /// Bank, Institution and University all hold F19C. Comparing any two of them with string
        /// equality returns true, so code that tells icons apart by value cannot separate these
        /// names.
        /// </summary>
        public static String Bank = "\uF19C";
        public static String BarChart = "\uF080";
        /// <summary>
        /// BarChartO equals BarChart (both F080). This is unlike most O-suffixed names, which hold
        /// a different code point from their base: BellO is F0A2 while Bell is F0F3.
        /// </summary>
        public static String BarChartO = "\uF080";
        public static String Barcode = "\uF02A";
        /// <summary>
        /// Bars, Navicon and Reorder share F0C9.
        /// </summary>
        public static String Bars = "\uF0C9";
        /// <summary>
        /// Bed and Hotel share F236, the second-highest value in the table after Subway's F239 and
        /// Medium's F23A.
        /// </summary>
        public static String Bed = "\uF236";
        public static String Beer = "\uF0FC";
        public static String Behance = "\uF1B4";
        public static String BehanceSquare = "\uF1B5";
        public static String Bell = "\uF0F3";
        public static String BellO = "\uF0A2";
        public static String BellSlash = "\uF1F6";
        public static String BellSlashO = "\uF1F7";
        public static String Bicycle = "\uF206";
        public static String Binoculars = "\uF1E5";
        public static String BirthdayCake = "\uF1FD";
        public static String Bitbucket = "\uF171";
        public static String BitbucketSquare = "\uF172";
        /// <summary>
        /// Bitcoin and Btc share F15A.
        /// </summary>
        public static String Bitcoin = "\uF15A";
        public static String Bold = "\uF032";
        /// <summary>
        /// Bolt and Flash share F0E7.
        /// </summary>
        public static String Bolt = "\uF0E7";
        public static String Bomb = "\uF1E2";
        public static String Book = "\uF02D";
        public static String Bookmark = "\uF02E";
        public static String BookmarkO = "\uF097";
        public static String Briefcase = "\uF0B1";
        public static String Btc = "\uF15A";
        public static String Bug = "\uF188";
        public static String Building = "\uF1AD";
        public static String BuildingO = "\uF0F7";
        public static String Bullhorn = "\uF0A1";
        public static String Bullseye = "\uF140";
        public static String Bus = "\uF207";
        public static String Buysellads = "\uF20D";
        /// <summary>
        /// Cab and Taxi share F1BA. Car and Automobile sit one below at F1B9, so the two pairs are
        /// adjacent code points but distinct glyphs.
        /// </summary>
        public static String Cab = "\uF1BA";
        public static String Calculator = "\uF1EC";
        public static String Calendar = "\uF073";
        public static String CalendarO = "\uF133";
        public static String Camera = "\uF030";
        public static String CameraRetro = "\uF083";
        public static String Car = "\uF1B9";
        public static String CaretDown = "\uF0D7";
        public static String CaretLeft = "\uF0D9";
        public static String CaretRight = "\uF0DA";
        /// <summary>
        /// The four CaretSquareO entries equal ToggleDown, ToggleLeft, ToggleRight and ToggleUp
        /// further down. Down is F150, Up is F151 and Right is F152, while Left breaks the run at
        /// F191. For example, ToggleLeft == CaretSquareOLeft is true, but CaretSquareOLeft is not
        /// CaretSquareODown plus one.
        /// </summary>
        public static String CaretSquareODown = "\uF150";
        public static String CaretSquareOLeft = "\uF191";
        public static String CaretSquareORight = "\uF152";
        public static String CaretSquareOUp = "\uF151";
        public static String CaretUp = "\uF0D8";
        public static String CartArrowDown = "\uF218";
        public static String CartPlus = "\uF217";
        public static String Cc = "\uF20A";
        public static String CcAmex = "\uF1F3";
        public static String CcDiscover = "\uF1F2";
        public static String CcMastercard = "\uF1F1";
        public static String CcPaypal = "\uF1F4";
        public static String CcStripe = "\uF1F5";
        public static String CcVisa = "\uF1F0";
        public static String Certificate = "\uF0A3";
        /// <summary>
        /// Chain and Link share F0C1.
        /// </summary>
        public static String Chain = "\uF0C1";
        /// <summary>
        /// ChainBroken and Unlink share F127.
        /// </summary>
        public static String ChainBroken = "\uF127";
        public static String Check = "\uF00C";
        public static String CheckCircle = "\uF058";
        public static String CheckCircleO = "\uF05D";
        public static String CheckSquare = "\uF14A";
        public static String CheckSquareO = "\uF046";
        public static String ChevronCircleDown = "\uF13A";
        public static String ChevronCircleLeft = "\uF137";
        public static String ChevronCircleRight = "\uF138";
        public static String ChevronCircleUp = "\uF139";
        public static String ChevronDown = "\uF078";
        public static String ChevronLeft = "\uF053";
        public static String ChevronRight = "\uF054";
        public static String ChevronUp = "\uF077";
        public static String Child = "\uF1AE";
        public static String Circle = "\uF111";
        public static String CircleO = "\uF10C";
        public static String CircleONotch = "\uF1CE";
        public static String CircleThin = "\uF1DB";
        public static String Clipboard = "\uF0EA";
        public static String ClockO = "\uF017";
        /// <summary>
        /// Close, Remove and Times all hold F00D, so any one of the three can stand in for the
        /// others.
        /// </summary>
        public static String Close = "\uF00D";
        public static String Cloud = "\uF0C2";
        public static String CloudDownload = "\uF0ED";
        public static String CloudUpload = "\uF0EE";
        /// <summary>
        /// Cny, Jpy, Rmb and Yen all hold F157, making it the code point with the most currency
        /// aliases in the table.
        /// </summary>
        public static String Cny = "\uF157";
        public static String Code = "\uF121";
        public static String CodeFork = "\uF126";
        public static String Codepen = "\uF1CB";
        public static String Coffee = "\uF0F4";
        /// <summary>
        /// Cog and Gear share F013. The plurals Cogs and Gears share a separate value, F085.
        /// </summary>
        public static String Cog = "\uF013";
        public static String Cogs = "\uF085";
        public static String Columns = "\uF0DB";
        public static String Comment = "\uF075";
        public static String CommentO = "\uF0E5";
        public static String Comments = "\uF086";
        public static String CommentsO = "\uF0E6";
        public static String Compass = "\uF14E";
        public static String Compress = "\uF066";
        public static String Connectdevelop = "\uF20E";
        /// <summary>
        /// Copy and FilesO share F0C5, whereas FileO is F016 and File is F15B. The plural and
        /// singular file names are unrelated values.
        /// </summary>
        public static String Copy = "\uF0C5";
        public static String Copyright = "\uF1F9";
        public static String CreditCard = "\uF09D";
        public static String Crop = "\uF125";
        public static String Crosshairs = "\uF05B";
        public static String Css3 = "\uF13C";
        public static String Cube = "\uF1B2";
        public static String Cubes = "\uF1B3";
        /// <summary>
        /// Cut and Scissors share F0C4.
        /// </summary>
        public static String Cut = "\uF0C4";
        public static String Cutlery = "\uF0F5";
        /// <summary>
        /// Dashboard and Tachometer share F0E4.
        /// </summary>
        public static String Dashboard = "\uF0E4";
        public static String Dashcube = "\uF210";
        public static String Database = "\uF1C0";
        /// <summary>
        /// Dedent and Outdent share F03B. Indent is the next code point, F03C, so swapping these by
        /// one digit flips the direction shown.
        /// </summary>
        public static String Dedent = "\uF03B";
        public static String Delicious = "\uF1A5";
        public static String Desktop = "\uF108";
        public static String Deviantart = "\uF1BD";
        public static String Diamond = "\uF219";
        public static String Digg = "\uF1A6";
        /// <summary>
        /// Dollar and Usd share F155.
        /// </summary>
        public static String Dollar = "\uF155";
        public static String DotCircleO = "\uF192";
        public static String Download = "\uF019";
        public static String Dribbble = "\uF17D";
        public static String Dropbox = "\uF16B";
        public static String Drupal = "\uF1A9";
        /// <summary>
        /// Edit equals PencilSquareO (F044), while PencilSquare without the suffix is F14B. Picking
        /// the wrong one of the pencil names therefore gives a different glyph rather than a
        /// variant of the same one.
        /// </summary>
        public static String Edit = "\uF044";
        public static String Eject = "\uF052";
        public static String EllipsisH = "\uF141";
        public static String EllipsisV = "\uF142";
        public static String Empire = "\uF1D1";
        public static String Envelope = "\uF0E0";
        public static String EnvelopeO = "\uF003";
        public static String EnvelopeSquare = "\uF199";
        public static String Eraser = "\uF12D";
        /// <summary>
        /// Eur and Euro share F153.
        /// </summary>
        public static String Eur = "\uF153";
        public static String Euro = "\uF153";
        public static String Exchange = "\uF0EC";
        public static String Exclamation = "\uF12A";
        public static String ExclamationCircle = "\uF06A";
        /// <summary>
        /// ExclamationTriangle and Warning share F071. ExclamationCircle (F06A) and Exclamation
        /// (F12A) are separate glyphs.
        /// </summary>
        public static String ExclamationTriangle = "\uF071";
        public static String Expand = "\uF065";
        public static String ExternalLink = "\uF08E";
        public static String ExternalLinkSquare = "\uF14C";
        public static String Eye = "\uF06E";
        public static String EyeSlash = "\uF070";
        public static String Eyedropper = "\uF1FB";
        public static String Facebook = "\uF09A";
        public static String FacebookF = "\uF09A";
        public static String FacebookOfficial = "\uF230";
        public static String FacebookSquare = "\uF082";
        public static String FastBackward = "\uF049";
        public static String FastForward = "\uF050";
        public static String Fax = "\uF1AC";
        public static String Female = "\uF182";
        public static String FighterJet = "\uF0FB";
        public static String File = "\uF15B";
        /// <summary>
        /// FileArchiveO and FileZipO share F1C6. FileAudioO and FileSoundO share F1C7, the next
        /// code point.
        /// </summary>
        public static String FileArchiveO = "\uF1C6";
        public static String FileAudioO = "\uF1C7";
        public static String FileCodeO = "\uF1C9";
        public static String FileExcelO = "\uF1C3";
        /// <summary>
        /// FileImageO, FilePhotoO and FilePictureO all hold F1C5. FileMovieO and FileVideoO share
        /// F1C8, so the file-type variants run F1C1 to F1C9 with several names per value.
        /// </summary>
        public static String FileImageO = "\uF1C5";
        public static String FileMovieO = "\uF1C8";
        public static String FileO = "\uF016";
        public static String FilePdfO = "\uF1C1";
        public static String FilePhotoO = "\uF1C5";
        public static String FilePictureO = "\uF1C5";
        public static String FilePowerpointO = "\uF1C4";
        public static String FileSoundO = "\uF1C7";
        public static String FileText = "\uF15C";
        public static String FileTextO = "\uF0F6";
        public static String FileVideoO = "\uF1C8";
        public static String FileWordO = "\uF1C2";
        public static String FileZipO = "\uF1C6";
        public static String FilesO = "\uF0C5";
        public static String Film = "\uF008";
        public static String Filter = "\uF0B0";
        public static String Fire = "\uF06D";
        public static String FireExtinguisher = "\uF134";
        public static String Flag = "\uF024";
        public static String FlagCheckered = "\uF11E";
        public static String FlagO = "\uF11D";
        public static String Flash = "\uF0E7";
        public static String Flask = "\uF0C3";
        public static String Flickr = "\uF16E";
        /// <summary>
        /// FloppyO and Save share F0C7.
        /// </summary>
        public static String FloppyO = "\uF0C7";
        public static String Folder = "\uF07B";
        public static String FolderO = "\uF114";
        public static String FolderOpen = "\uF07C";
        public static String FolderOpenO = "\uF115";
        public static String Font = "\uF031";
        public static String Forumbee = "\uF211";
        public static String Forward = "\uF04E";
        public static String Foursquare = "\uF180";
        public static String FrownO = "\uF119";
        public static String FutbolO = "\uF1E3";
        public static String Gamepad = "\uF11B";
        /// <summary>
        /// Gavel and Legal share F0E3.
        /// </summary>
        public static String Gavel = "\uF0E3";
        public static String Gbp = "\uF154";
        public static String Ge = "\uF1D1";
        public static String Gear = "\uF013";
        public static String Gears = "\uF085";
        /// <summary>
        /// Genderless equals CircleThin (F1DB), although the two names are far apart in the
        /// listing.
        /// </summary>
        public static String Genderless = "\uF1DB";
        public static String Gift = "\uF06B";
        public static String Git = "\uF1D3";
        public static String GitSquare = "\uF1D2";
        public static String Github = "\uF09B";
        public static String GithubAlt = "\uF113";
        public static String GithubSquare = "\uF092";
        public static String Gittip = "\uF184";
        public static String Glass = "\uF000";
        public static String Globe = "\uF0AC";
        public static String Google = "\uF1A0";
        public static String GooglePlus = "\uF0D5";
        public static String GooglePlusSquare = "\uF0D4";
        public static String GoogleWallet = "\uF1EE";
        /// <summary>
        /// GraduationCap and MortarBoard share F19D.
        /// </summary>
        public static String GraduationCap = "\uF19D";
        public static String Gratipay = "\uF184";
        /// <summary>
        /// Group and Users share F0C0. User in the singular is F007, an unrelated value.
        /// </summary>
        public static String Group = "\uF0C0";
        public static String HSquare = "\uF0FD";
        public static String HackerNews = "\uF1D4";
        public static String HandODown = "\uF0A7";
        public static String HandOLeft = "\uF0A5";
        public static String HandORight = "\uF0A4";
        public static String HandOUp = "\uF0A6";
        public static String HddO = "\uF0A0";
        public static String Header = "\uF1DC";
        public static String Headphones = "\uF025";
        public static String Heart = "\uF004";
        public static String HeartO = "\uF08A";
        public static String Heartbeat = "\uF21E";
        public static String History = "\uF1DA";
        public static String Home = "\uF015";
        public static String HospitalO = "\uF0F8";
        public static String Hotel = "\uF236";
        public static String Html5 = "\uF13B";
        public static String Ils = "\uF20B";
        /// <summary>
        /// Image, Photo and PictureO all hold F03E.
        /// </summary>
        public static String Image = "\uF03E";
        public static String Inbox = "\uF01C";
        public static String Indent = "\uF03C";
        public static String Info = "\uF129";
        public static String InfoCircle = "\uF05A";
        /// <summary>
        /// Inr and Rupee share F156.
        /// </summary>
        public static String Inr = "\uF156";
        public static String Instagram = "\uF16D";
        public static String Institution = "\uF19C";
        public static String Ioxhost = "\uF208";
        public static String Italic = "\uF033";
        public static String Joomla = "\uF1AA";
        public static String Jpy = "\uF157";
        public static String Jsfiddle = "\uF1CC";
        public static String Key = "\uF084";
        public static String KeyboardO = "\uF11C";
        /// <summary>
        /// Krw and Won share F159.
        /// </summary>
        public static String Krw = "\uF159";
        public static String Language = "\uF1AB";
        public static String Laptop = "\uF109";
        public static String Lastfm = "\uF202";
        public static String LastfmSquare = "\uF203";
        public static String Leaf = "\uF06C";
        public static String Leanpub = "\uF212";
        public static String Legal = "\uF0E3";
        public static String LemonO = "\uF094";
        public static String LevelDown = "\uF149";
        public static String LevelUp = "\uF148";
        /// <summary>
        /// LifeBouy, LifeBuoy, LifeRing, LifeSaver and Support all hold F1CD, the largest group of
        /// aliases in the table. LifeBouy and LifeBuoy differ only in spelling and are both kept as
        /// separate fields.
        /// </summary>
        public static String LifeBouy = "\uF1CD";
        public static String LifeBuoy = "\uF1CD";
        public static String LifeRing = "\uF1CD";
        public static String LifeSaver = "\uF1CD";
        public static String LightbulbO = "\uF0EB";
        public static String LineChart = "\uF201";
        public static String Link = "\uF0C1";
        public static String Linkedin = "\uF0E1";
        public static String LinkedinSquare = "\uF08C";
        public static String Linux = "\uF17C";
        public static String List = "\uF03A";
        public static String ListAlt = "\uF022";
        public static String ListOl = "\uF0CB";
        public static String ListUl = "\uF0CA";
        public static String LocationArrow = "\uF124";
        public static String Lock = "\uF023";
        public static String LongArrowDown = "\uF175";
        public static String LongArrowLeft = "\uF177";
        public static String LongArrowRight = "\uF178";
        public static String LongArrowUp = "\uF176";
        public static String Magic = "\uF0D0";
        public static String Magnet = "\uF076";
        /// <summary>
        /// MailForward and Share share F064. MailReply and Reply share F112, and MailReplyAll and
        /// ReplyAll share F122.
        /// </summary>
        public static String MailForward = "\uF064";
        public static String MailReply = "\uF112";
        public static String MailReplyAll = "\uF122";
        public static String Male = "\uF183";
        public static String MapMarker = "\uF041";
        public static String Mars = "\uF222";
        public static String MarsDouble = "\uF227";
        public static String MarsStroke = "\uF229";
        public static String MarsStrokeH = "\uF22B";
        public static String MarsStrokeV = "\uF22A";
        public static String Maxcdn = "\uF136";
        public static String Meanpath = "\uF20C";
        public static String Medium = "\uF23A";
        public static String Medkit = "\uF0FA";
        public static String MehO = "\uF11A";
        public static String Mercury = "\uF223";
        public static String Microphone = "\uF130";
        public static String MicrophoneSlash = "\uF131";
        public static String Minus = "\uF068";
        public static String MinusCircle = "\uF056";
        public static String MinusSquare = "\uF146";
        public static String MinusSquareO = "\uF147";
        /// <summary>
        /// Mobile and MobilePhone share F10B.
        /// </summary>
        public static String Mobile = "\uF10B";
        public static String MobilePhone = "\uF10B";
        public static String Money = "\uF0D6";
        public static String MoonO = "\uF186";
        public static String MortarBoard = "\uF19D";
        public static String Motorcycle = "\uF21C";
        public static String Music = "\uF001";
        public static String Navicon = "\uF0C9";
        public static String Neuter = "\uF22C";
        public static String NewspaperO = "\uF1EA";
        public static String Openid = "\uF19B";
        public static String Outdent = "\uF03B";
        public static String Pagelines = "\uF18C";
        public static String PaintBrush = "\uF1FC";
        /// <summary>
        /// PaperPlane and Send share F1D8, and PaperPlaneO and SendO share F1D9. Here the O suffix
        /// moves to the next code point on both sides of the alias.
        /// </summary>
        public static String PaperPlane = "\uF1D8";
        public static String PaperPlaneO = "\uF1D9";
        public static String Paperclip = "\uF0C6";
        public static String Paragraph = "\uF1DD";
        /// <summary>
        /// Paste equals Clipboard (F0EA).
        /// </summary>
        public static String Paste = "\uF0EA";
        public static String Pause = "\uF04C";
        public static String Paw = "\uF1B0";
        public static String Paypal = "\uF1ED";
        public static String Pencil = "\uF040";
        public static String PencilSquare = "\uF14B";
        public static String PencilSquareO = "\uF044";
        public static String Phone = "\uF095";
        public static String PhoneSquare = "\uF098";
        public static String Photo = "\uF03E";
        public static String PictureO = "\uF03E";
        public static String PieChart = "\uF200";
        public static String PiedPiper = "\uF1A7";
        public static String PiedPiperAlt = "\uF1A8";
        public static String Pinterest = "\uF0D2";
        public static String PinterestP = "\uF231";
        public static String PinterestSquare = "\uF0D3";
        public static String Plane = "\uF072";
        public static String Play = "\uF04B";
        public static String PlayCircle = "\uF144";
        public static String PlayCircleO = "\uF01D";
        public static String Plug = "\uF1E6";
        public static String Plus = "\uF067";
        public static String PlusCircle = "\uF055";
        public static String PlusSquare = "\uF0FE";
        public static String PlusSquareO = "\uF196";
        public static String PowerOff = "\uF011";
        public static String Print = "\uF02F";
        public static String PuzzlePiece = "\uF12E";
        public static String Qq = "\uF1D6";
        public static String Qrcode = "\uF029";
        public static String Question = "\uF128";
        public static String QuestionCircle = "\uF059";
        public static String QuoteLeft = "\uF10D";
        public static String QuoteRight = "\uF10E";
        /// <summary>
        /// Ra and Rebel share F1D0.
        /// </summary>
        public static String Ra = "\uF1D0";
        public static String Random = "\uF074";
        public static String Rebel = "\uF1D0";
        public static String Recycle = "\uF1B8";
        public static String Reddit = "\uF1A1";
        public static String RedditSquare = "\uF1A2";
        public static String Refresh = "\uF021";
        public static String Remove = "\uF00D";
        public static String Renren = "\uF18B";
        public static String Reorder = "\uF0C9";
        /// <summary>
        /// Repeat and RotateRight share F01E. RotateLeft and Undo share F0E2, so the left and right
        /// rotations are far apart in value.
        /// </summary>
        public static String Repeat = "\uF01E";
        public static String Reply = "\uF112";
        public static String ReplyAll = "\uF122";
        public static String Retweet = "\uF079";
        public static String Rmb = "\uF157";
        public static String Road = "\uF018";
        public static String Rocket = "\uF135";
        public static String RotateLeft = "\uF0E2";
        public static String RotateRight = "\uF01E";
        /// <summary>
        /// Rouble, Rub and Ruble all hold F158, next to the F157 group used by Cny, Jpy, Rmb and
        /// Yen.
        /// </summary>
        public static String Rouble = "\uF158";
        public static String Rss = "\uF09E";
        public static String RssSquare = "\uF143";
        public static String Rub = "\uF158";
        public static String Ruble = "\uF158";
        public static String Rupee = "\uF156";
        public static String Save = "\uF0C7";
        public static String Scissors = "\uF0C4";
        public static String Search = "\uF002";
        public static String SearchMinus = "\uF010";
        public static String SearchPlus = "\uF00E";
        public static String Sellsy = "\uF213";
        public static String Send = "\uF1D8";
        public static String SendO = "\uF1D9";
        public static String Server = "\uF233";
        public static String Share = "\uF064";
        public static String ShareAlt = "\uF1E0";
        public static String ShareAltSquare = "\uF1E1";
        public static String ShareSquare = "\uF14D";
        public static String ShareSquareO = "\uF045";
        /// <summary>
        /// Shekel, Sheqel and Ils all hold F20B.
        /// </summary>
        public static String Shekel = "\uF20B";
        public static String Sheqel = "\uF20B";
        public static String Shield = "\uF132";
        public static String Ship = "\uF21A";
        public static String Shirtsinbulk = "\uF214";
        public static String ShoppingCart = "\uF07A";
        public static String SignIn = "\uF090";
        public static String SignOut = "\uF08B";
        public static String Signal = "\uF012";
        public static String Simplybuilt = "\uF215";
        public static String Sitemap = "\uF0E8";
        public static String Skyatlas = "\uF216";
        public static String Skype = "\uF17E";
        public static String Slack = "\uF198";
        public static String Sliders = "\uF1DE";
        public static String Slideshare = "\uF1E7";
        public static String SmileO = "\uF118";
        public static String SoccerBallO = "\uF1E3";
        /// <summary>
        /// Sort and Unsorted share F0DC.
        /// </summary>
        public static String Sort = "\uF0DC";
        public static String SortAlphaAsc = "\uF15D";
        public static String SortAlphaDesc = "\uF15E";
        public static String SortAmountAsc = "\uF160";
        public static String SortAmountDesc = "\uF161";
        /// <summary>
        /// SortAsc equals SortUp (F0DE) and SortDesc equals SortDown (F0DD). The ascending glyph
        /// has the higher code point, so sorting these strings by value reverses their name order.
        /// </summary>
        public static String SortAsc = "\uF0DE";
        public static String SortDesc = "\uF0DD";
        public static String SortDown = "\uF0DD";
        public static String SortNumericAsc = "\uF162";
        public static String SortNumericDesc = "\uF163";
        public static String SortUp = "\uF0DE";
        public static String Soundcloud = "\uF1BE";
        public static String SpaceShuttle = "\uF197";
        public static String Spinner = "\uF110";
        public static String Spoon = "\uF1B1";
        public static String Spotify = "\uF1BC";
        public static String Square = "\uF0C8";
        public static String SquareO = "\uF096";
        public static String StackExchange = "\uF18D";
        public static String StackOverflow = "\uF16C";
        public static String Star = "\uF005";
        public static String StarHalf = "\uF089";
        /// <summary>
        /// StarHalfEmpty, StarHalfFull and StarHalfO all hold F123. StarHalf without a suffix is
        /// F089, a different glyph.
        /// </summary>
        public static String StarHalfEmpty = "\uF123";
        public static String StarHalfFull = "\uF123";
        public static String StarHalfO = "\uF123";
        public static String StarO = "\uF006";
        public static String Steam = "\uF1B6";
        public static String SteamSquare = "\uF1B7";
        public static String StepBackward = "\uF048";
        public static String StepForward = "\uF051";
        public static String Stethoscope = "\uF0F1";
        public static String Stop = "\uF04D";
        public static String StreetView = "\uF21D";
        public static String Strikethrough = "\uF0CC";
        public static String Stumbleupon = "\uF1A4";
        public static String StumbleuponCircle = "\uF1A3";
        public static String Subscript = "\uF12C";
        public static String Subway = "\uF239";
        public static String Suitcase = "\uF0F2";
        public static String SunO = "\uF185";
        public static String Superscript = "\uF12B";
        public static String Support = "\uF1CD";
        public static String Table = "\uF0CE";
        public static String Tablet = "\uF10A";
        public static String Tachometer = "\uF0E4";
        public static String Tag = "\uF02B";
        public static String Tags = "\uF02C";
        public static String Tasks = "\uF0AE";
        public static String Taxi = "\uF1BA";
        public static String TencentWeibo = "\uF1D5";
        public static String Terminal = "\uF120";
        public static String TextHeight = "\uF034";
        public static String TextWidth = "\uF035";
        public static String Th = "\uF00A";
        public static String ThLarge = "\uF009";
        public static String ThList = "\uF00B";
        public static String ThumbTack = "\uF08D";
        public static String ThumbsDown = "\uF165";
        public static String ThumbsODown = "\uF088";
        public static String ThumbsOUp = "\uF087";
        public static String ThumbsUp = "\uF164";
        public static String Ticket = "\uF145";
        public static String Times = "\uF00D";
        public static String TimesCircle = "\uF057";
        public static String TimesCircleO = "\uF05C";
        public static String Tint = "\uF043";
        public static String ToggleDown = "\uF150";
        public static String ToggleLeft = "\uF191";
        /// <summary>
        /// ToggleOff and ToggleOn hold consecutive values of their own, F204 and F205. Unlike the
        /// other Toggle names, they are not aliases of any CaretSquareO entry.
        /// </summary>
        public static String ToggleOff = "\uF204";
        public static String ToggleOn = "\uF205";
        public static String ToggleRight = "\uF152";
        public static String ToggleUp = "\uF151";
        public static String Train = "\uF238";
        public static String Transgender = "\uF224";
        public static String TransgenderAlt = "\uF225";
        public static String Trash = "\uF1F8";
        public static String TrashO = "\uF014";
        public static String Tree = "\uF1BB";
        public static String Trello = "\uF181";
        public static String Trophy = "\uF091";
        public static String Truck = "\uF0D1";
        /// <summary>
        /// Try and TurkishLira share F195.
        /// </summary>
        public static String Try = "\uF195";
        public static String Tty = "\uF1E4";
        public static String Tumblr = "\uF173";
        public static String TumblrSquare = "\uF174";
        public static String TurkishLira = "\uF195";
        public static String Twitch = "\uF1E8";
        public static String Twitter = "\uF099";
        public static String TwitterSquare = "\uF081";
        public static String Umbrella = "\uF0E9";
        public static String Underline = "\uF0CD";
        public static String Undo = "\uF0E2";
        public static String University = "\uF19C";
        public static String Unlink = "\uF127";
        public static String Unlock = "\uF09C";
        public static String UnlockAlt = "\uF13E";
        public static String Unsorted = "\uF0DC";
        public static String Upload = "\uF093";
        public static String Usd = "\uF155";
        public static String User = "\uF007";
        public static String UserMd = "\uF0F0";
        public static String UserPlus = "\uF234";
        public static String UserSecret = "\uF21B";
        public static String UserTimes = "\uF235";
        public static String Users = "\uF0C0";
        public static String Venus = "\uF221";
        public static String VenusDouble = "\uF226";
        public static String VenusMars = "\uF228";
        public static String Viacoin = "\uF237";
        public static String VideoCamera = "\uF03D";
        public static String VimeoSquare = "\uF194";
        public static String Vine = "\uF1CA";
        public static String Vk = "\uF189";
        public static String VolumeDown = "\uF027";
        public static String VolumeOff = "\uF026";
        public static String VolumeUp = "\uF028";
        public static String Warning = "\uF071";
        public static String Wechat = "\uF1D7";
        public static String Weibo = "\uF18A";
        public static String Weixin = "\uF1D7";
        public static String Whatsapp = "\uF232";
        public static String Wheelchair = "\uF193";
        public static String Wifi = "\uF1EB";
        public static String Windows = "\uF17A";
        /// <summary>
        /// Won is the second name for F159, alongside Krw.
        /// </summary>
        public static String Won = "\uF159";
        public static String Wordpress = "\uF19A";
        public static String Wrench = "\uF0AD";
        public static String Xing = "\uF168";
        public static String XingSquare = "\uF169";
        public static String Yahoo = "\uF19E";
        public static String Yelp = "\uF1E9";
        /// <summary>
        /// Yen is the last of the four names for F157, with Cny, Jpy and Rmb. Changing any one of
        /// them leaves the other three unchanged.
        /// </summary>
        public static String Yen = "\uF157";
        public static String Youtube = "\uF167";
        public static String YoutubePlay = "\uF16A";
        public static String YoutubeSquare = "\uF166";
    }
}
