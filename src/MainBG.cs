/// <summary>
/// Background scroll states, as mainController.ScrollBgState reads them.
/// </summary>
public class MainBG {
	public const int forward = 0;
	public const int backward = 1;
	public const int idle = 2;
}
