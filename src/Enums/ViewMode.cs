namespace CountdownAnniversary.Enums
{
    /// <summary>
    /// 列表视图模式
    /// </summary>
    public enum ViewMode
    {
        Normal,
        Small
    }
}
