namespace Sylavel.Update.Enum
{
    /// <summary>
    /// 初始化更新文件信息返回的结果
    /// </summary>
    public enum InitResult {
        /// <summary>
        /// 成功
        /// </summary>
        success = 0,
        /// <summary>
        /// 错误
        /// </summary>
        error = 1,
        /// <summary>
        /// 不完整
        /// </summary>
        incomplete = 2
    }

    /// <summary>
    /// Numbers differ from InitResult (success is 1 here, 0 there), so never cast between the two
    /// enums.
    /// </summary>
    public enum UpdateState { 
        initializing = 0,
        success =1 ,
        error = 2,
        downloading = 3,
        replacing = 4,
        closeingmain = 5,
        startmain=6,
        noupdate=7
    }
}
