/// <summary>
/// Shared menu enums. ToggleState is saved on each Toggle in the inspector, so keep the order.
/// </summary>
public class MenuEnums
{
	public enum ToggleState { ON, OFF }
}
