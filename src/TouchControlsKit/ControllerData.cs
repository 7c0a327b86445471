/*
 * Holds a name and two axis values, readable only inside this assembly.
 */
namespace TouchControlsKit
{
	public struct ControllerData
	{
		internal string myName;
		
		internal float axisX;
		internal float axisY;
	}
}
