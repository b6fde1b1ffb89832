using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Core.Models;
using Glad.Api.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Refit;
using Splat;

namespace Core.Data
{
	/// <summary>
	/// Loads view descriptors, signs in and posts guest book entries. The base URL is the
	/// GLAD_API_URL setting when set, else the config's BaseApiUrl.
	/// </summary>
	public class ApiServiceClient
	{
		static readonly JsonSerializer CamelCase = JsonSerializer.Create (new JsonSerializerSettings {
			ContractResolver = new CamelCasePropertyNamesContractResolver ()
		});

		IApiServiceClient Api => Locator.Current.GetService<IApiServiceClient> ();

		static HttpClient Http => Locator.Current.GetService<HttpClient> ();

		public static string BaseUrl {
			get {
				var url = Environment.GetEnvironmentVariable ("GLAD_API_URL");
				return url.HasValue () ? url : App.Instance.Config.BaseApiUrl;
			}
		}

		/// <summary>
		/// Registers the HttpClient and the Refit client in Splat's locator.
		/// </summary>
		public static void Register ()
		{
			var http = new HttpClient (new TokenHandler { InnerHandler = new HttpClientHandler () }) {
				BaseAddress = new Uri (BaseUrl)
			};
			Locator.CurrentMutable.RegisterConstant (http, typeof(HttpClient));
			var settings = new RefitSettings (new NewtonsoftJsonContentSerializer ());
			Locator.CurrentMutable.RegisterConstant (RestService.For<IApiServiceClient> (http, settings), typeof(IApiServiceClient));
		}

		public async Task<ViewFragmentDescriptor> GetViewAsync (string path, bool isRefreshing = false)
		{
			var json = await Api.GetView (path.TrimStart ('/'), isRefreshing ? "no-cache" : null);
			return await json.ToViewAsync ();
		}

		public async Task<AuthResponse> Auth (AuthRequest request)
		{
			var response = await Api.Auth (request);
			await IdentityContext.Current.SetAccessToken (response?.access_token);
			return response;
		}

		/// <summary>
		/// Posts the request's fields (camelCase names) as a multipart form, with the photo as the
		/// file part "photo" when given.
		/// </summary>
		public async Task<GuestBookResponse> SubmitGuestbook (string path, GuestBookRequest request, Stream photo)
		{
			using (var content = new MultipartFormDataContent ()) {
				foreach (var field in JObject.FromObject (request, CamelCase).Properties ()) {
					if (field.Value.Type != JTokenType.Null)
						content.Add (new StringContent (field.Value.ToString ()), field.Name);
				}
				if (photo != null) {
					var part = new StreamContent (photo);
					part.Headers.ContentType = new MediaTypeHeaderValue ("image/jpeg");
					content.Add (part, "photo", "photo.jpg");
				}
				using (var response = await Http.PostAsync (path, content)) {
					var body = await response.Content.ReadAsStringAsync ();
					var answer = response.Content.Headers.ContentType?.MediaType == "application/json"
						? JsonConvert.DeserializeObject<GuestBookResponse> (body) : null;
					return answer ?? new GuestBookResponse { ErrorMessage = response.ReasonPhrase };
				}
			}
		}

		/// <summary>
		/// True when the API answers a GET of its base URL within five seconds, whatever the status.
		/// </summary>
		public static async Task<bool> IsConnected ()
		{
			try {
				using (var timeout = new CancellationTokenSource (TimeSpan.FromSeconds (5)))
				using (await Http.GetAsync ("/", timeout.Token))
					return true;
			} catch (Exception) {
				return false;
			}
		}

		class TokenHandler : DelegatingHandler
		{
			protected override Task<HttpResponseMessage> SendAsync (HttpRequestMessage request, CancellationToken cancellationToken)
			{
				var token = IdentityContext.Current.AccessToken;
				if (token.HasValue ())
					request.Headers.Authorization = new AuthenticationHeaderValue ("Bearer", token);
				return base.SendAsync (request, cancellationToken);
			}
		}
	}
}
