/// <summary>
/// Two-valued choice between a connection and a node modification.
/// </summary>
public enum ConnectionType {
	Connection,
	ModifyNode,
}
