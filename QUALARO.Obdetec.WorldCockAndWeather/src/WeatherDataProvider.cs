/*
 * Holds a provider's name, attribution value, attribution text and web-site URL, all set once in
 * the constructor.
 */
namespace QUALARO.Obdetec.WorldCockAndWeather
{
	public class WeatherDataProvider
	{
		private string providerName;
		private string attribution;
		private string attributionText;
		private string webSiteUrl;
	
		public WeatherDataProvider(string providerName, string attribution, string attributionText, string webSiteUrl)
		{
			this.providerName = providerName;
			this.attribution = attribution;
			this.attributionText = attributionText;
			this.webSiteUrl = webSiteUrl;
		}

		public string ProviderName
		{
			get{return this.providerName;}
		}

		public string Attribution
		{
			get{return this.attribution;}
		}

		/// <summary>
		/// Exposes the attributionText field; callers must reference it under this exact property
		/// name.
		/// </summary>
		public string AttributonText
		{
			get{return this.attributionText;}
		}

		public string WebSiteUrl
		{
			get{return this.webSiteUrl;}
		}
		
	}
}
