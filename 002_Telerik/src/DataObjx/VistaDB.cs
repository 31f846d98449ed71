namespace DAL
{
	/// <summary>The settings database (Settings\Settings.db); provider from appSettings "DAL.VistaDB.Provider".</summary>
	public class VistaDB : DataAccess
	{
		public VistaDB()
			: base("DAL.VistaDB.Provider", "System.Data.VistaDB")
		{
		}
	}
}
