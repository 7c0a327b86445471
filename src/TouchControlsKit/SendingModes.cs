/*
 * Three byte-sized choices, named after Unity's SendMessage, SendMessageUpwards and
 * BroadcastMessage calls.
 */
namespace TouchControlsKit
{
	public enum SendingModes : byte
	{
		SendMessage			= 0,
		SendMessageUpwards	= 1,
		BroadcastMessage	= 2
	}
}
