/// <summary>
/// Names the seven flows, numbered 0 to 6 as array indexes.
/// </summary>
public enum Flow {
	Flow1,
	Flow2,
	Flow3,
	Flow4,
	Flow5,
	Flow6,
	Flow7
}
