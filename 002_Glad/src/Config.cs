/*
 * Supplies the app's fixed settings through IConfig: each property returns a constant string, flag
 * or dictionary, with no shared state and no required call order.
 */
using System.Collections.Generic;
using Core;
using Xamarin.Forms;

namespace Glad
{
	public class Config : IConfig
	{
		/// <summary>
		/// As a const, this value is compiled into every assembly that reads it, so changing it
		/// means rebuilding those callers.
		/// </summary>
		public const string UriScheme = "comsampleappclient";

		public string BranchKey
		{
			get
			{
				return "BRANCH_KEY_PLACEHOLDER";
			}
		}

		public string AppIconName
		{
			get
			{
				return "RMRM";
			}
		}

		public string BaseApiUrl
		{
			get
			{
				return "https://api.sampleapp.example";
			}
		}

		public string ApiKey
		{
			get
			{
				return "API_KEY_PLACEHOLDER";
			}
		}

		public string UrbanAirshipDevKey
		{
			get
			{
				return "URBAN_AIRSHIP_DEV_KEY_PLACEHOLDER";
			}
		}

		public string UrbanAirshipDevSecret
		{
			get
			{
				return "URBAN_AIRSHIP_DEV_SECRET_PLACEHOLDER";
			}
		}

		public string UrbanAirshipProdKey
		{
			get
			{
				return "URBAN_AIRSHIP_PROD_KEY_PLACEHOLDER";
			}
		}

		public string UrbanAirshipProdSecret
		{
			get
			{
				return "URBAN_AIRSHIP_PROD_SECRET_PLACEHOLDER";
			}
		}

		public string Theme
		{
			get
			{
				return "silver";
			}
		}

        public bool HideExplore
        {
            get
            {
                return false;
            }
        }

		/// <summary>
		/// Each read builds a new dictionary, so callers can change the result without affecting
		/// later reads. Values are typed object, so readers must cast SplashTextColor back to
		/// Color.
		/// </summary>
		public IDictionary<string, object> ThemeOverrides
		{
			get
			{
				return new Dictionary<string, object>()
				{
					{ "SplashTextColor", Color.White }
				};
			}
		}
    }
}
