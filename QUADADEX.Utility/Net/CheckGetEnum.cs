namespace QUADADEX.Utility.Net
{
    /// <summary>
    /// 地址栏参数的验证类型
    /// </summary>
    public enum CheckGetEnum
    {
        /// <summary>
        /// 数字
        /// </summary>
        Int,
        /// <summary>
        /// 不含SQL注入代码
        /// </summary>
        Safety
    }
}
