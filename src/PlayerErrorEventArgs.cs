/*
 * Carries one player error message to the error event's handlers.
 */
using System;

public sealed class PlayerErrorEventArgs : EventArgs
{
	private string message;

	public PlayerErrorEventArgs(string message)
	{
		this.message = message;
	}

	public string GetMessage()
	{
		return message;
	}
}
