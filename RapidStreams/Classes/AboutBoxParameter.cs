namespace RapidStreams.Classes
{
	/// <summary>
	/// This class is the parameters that the About Box requires.
	/// </summary>
	public class AboutBoxParameter
	{
		/// <summary>
		/// Constructor of AboutBoxParameter class.
		/// </summary>
		public AboutBoxParameter() : this( string.Empty, string.Empty ) {
		}

		/// <summary>
		/// Overloaded constructor of AboutBoxParameter class.
		/// </summary>
		/// <param name="applicationName">The name of the application.</param>
		/// <param name="applicationVersion">The version of the application.</param>
		public AboutBoxParameter( string applicationName, string applicationVersion ) {
			// The parameterless constructor passes empty strings, so both properties start empty
			// rather than null.
			ApplicationName = applicationName;
			ApplicationVersion = applicationVersion;
		}

		/// <summary>
		/// Gets and sets the name of the application.
		/// </summary>
		public string ApplicationName { get; set; }
		
		/// <summary>
		/// Gets and sets the version of the application.
		/// </summary>
		public string ApplicationVersion { get; set; }
	}
}
