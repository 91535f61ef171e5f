namespace SyroRex
{
    /// <summary>
    /// 发布状态回调：内容、总数、当前序号（MainForm 在 vNum == vMax 时刷新金币）
    /// </summary>
    public delegate void GetMainStatusDelegate(string vContent, int vMax, int vNum);

    /// <summary>
    /// 加载分类回调
    /// </summary>
    public delegate void GetLoadCateDelegate();

    /// <summary>
    /// 编辑器内容回调
    /// </summary>
    public delegate void GetHtmlContentDelegate(string vContent);
}
