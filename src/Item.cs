/// <summary>
/// Serializable item data; the tests use Tag values that name Player children, such as Hair.
/// </summary>
[System.Serializable]
public class Item {
	public string Id;
	public string Tag;
}
