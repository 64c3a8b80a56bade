/// <summary>
/// Names the four canvas pages; Program creates one child for each value, in this order.
/// </summary>
public enum Page {
	MAIN,
	SETTINGS,
	DRESSUP,
	SHOP
}
