/*
 * Severity levels given to a MessagesException; the collection lookups use Error.
 */
#region Enum's

public enum MessageType
{
	Information,
	Warning,
	Error
}	

#endregion
