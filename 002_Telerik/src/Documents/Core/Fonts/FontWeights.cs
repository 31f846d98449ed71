namespace Telerik.Documents.Core.Fonts
{
	/// <summary>
	/// Font weights definitions.
	/// </summary>
	public static class FontWeights
	{
		/// <summary>
		/// FontWeight compares by number, so each of these equals any new FontWeight with the same
		/// weight.
		/// </summary>
		private static readonly FontWeight thin = new FontWeight(100);
		private static readonly FontWeight light = new FontWeight(300);
		private static readonly FontWeight normal = new FontWeight(400);
		private static readonly FontWeight bold = new FontWeight(700);
		private static readonly FontWeight black = new FontWeight(900);
		/// <summary>
		/// Heavy and Black are both 900, so they compare equal and hash alike.
		/// </summary>
		private static readonly FontWeight heavy = new FontWeight(900);

		/// <summary>
		/// Gets a value that represents a Thin font weight.
		/// </summary>
		public static FontWeight Thin
		{
			get
			{
				return thin;
			}
		}

		/// <summary>
		/// Gets a value that represents a Light font weight.
		/// </summary>
		public static FontWeight Light
		{
			get
			{
				return light;
			}
		}
        
		/// <summary>
		/// Gets a value that represents a Normal font weight.
		/// </summary>
		public static FontWeight Normal
		{
			get
			{
				return normal;
			}
		}

		/// <summary>
		/// Gets a value that represents a Bold font weight.
		/// </summary>
		public static FontWeight Bold
		{
			get
			{
				return bold;
			}
		}

		/// <summary>
		/// Gets a value that represents a Black font weight.
		/// </summary>
		public static FontWeight Black
		{
			get
			{
				return black;
			}
		}

		/// <summary>
		/// Gets a value that represents a Heavy font weight. Equavalent to Black.
		/// </summary>
		public static FontWeight Heavy
		{
			get
			{
				return heavy;
			}
		}
	}
}
