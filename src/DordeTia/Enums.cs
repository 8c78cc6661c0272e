namespace DordeTia
{
	public class Enums
	{
		/// <summary>
		/// The languages of the rate-us window.
		/// </summary>
		public enum Local
		{
			ENG,
			RUS,
			FRA,
			GER,
			POL,
			PORT,
			ISP,
			ITAL,
			GRES,
			CHI,
			CHE,
			DAU
		}
	}
}
