namespace IXRIVAN.ViewAux
{
	/// <summary>
	/// How a product list is shown: one row per item, a grid of small tiles or a grid of large tiles.
	/// The value is stored as an int in the preferences (DefaultViewMode, DefaultFactorViewMode).
	/// </summary>
	public enum ViewMode
	{
		List,
		GridSmall,
		GridLarge
	}
}
