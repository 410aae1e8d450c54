/// <summary>
/// The screen edge an IphoneXRect keeps clear of.
/// </summary>
public enum IPX_POSTYPE {
	TPX_POSTYPE_TOP,
	TPX_POSTYPE_BOTTOM
}
