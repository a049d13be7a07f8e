namespace RapidStreams.Classes
{
	/// <summary>
	/// This class is the parameters that the Update Checker requires.
	/// </summary>
	public class UpdateCheckParameter
	{
		/// <summary>
		/// Constructor of UpdateCheckParameter class.
		/// </summary>
		public UpdateCheckParameter() : this( string.Empty, string.Empty, string.Empty ) {
		}

		/// <summary>
		/// Overloaded constructor of UpdateCheckParameter class.
		/// </summary>
		/// <param name="versionBaselineUrl">URL of the update checker webpage.</param>
		/// <param name="downloadUrl">URL of the application's homepage.</param>
		/// <param name="applicationVersion">The current version of the application.</param>
		public UpdateCheckParameter( string versionBaselineUrl, string downloadUrl, string applicationVersion ) {
			// The parameterless constructor passes empty strings here, so all three properties
			// start as empty strings rather than null.
			VersionBaselineURL = versionBaselineUrl;
			DownloadURL = downloadUrl;
			ApplicationVersion = applicationVersion;
		}

		/// <summary>
		/// Gets and sets URL of the update checker webpage.
		/// </summary>
		public string VersionBaselineURL { get; set; }

		/// <summary>
		/// Gets and sets URL of the application's homepage.
		/// </summary>
		public string DownloadURL { get; set; }

		/// <summary>
		/// Gets and sets the current version of the application.
		/// </summary>
		public string ApplicationVersion { get; set; }
	}
}
