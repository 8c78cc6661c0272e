/// <summary>
/// Types of the menu buttons and of the tappable objects of the scenes.
/// </summary>
public class C_Enums
{
	public enum GameItem
	{
		gParents,
		Coach,
		lamp,
		fish,
		food,
		bear,
		dino,
		peppa,
		georg,
		bedpepa,
		bedgeorge,
		bed,
		mama,
		papa,
		mamarebbit,
		paparebbit,
		gradyrabit,
		bandgo,
		phone
	}

	/// <summary>
	/// A scene window's value is its scene key, 1 to 8; the other buttons stay outside that range.
	/// </summary>
	public enum ButtonType
	{
		eScene1 = 1,
		eScene2,
		eScene3,
		eScene4,
		eScene5,
		eScene6,
		eScene7,
		eScene8,
		ePlay = 10,
		eBack,
		eExit,
		eMenu,
		ePro,
		eSite,
		eRate,
		eSound
	}
}
