/// <summary>
/// Lists three kinds of message: error, success and information.
/// </summary>
public enum MessageType { Error, Success, Info }
