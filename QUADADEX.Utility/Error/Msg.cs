namespace QUADADEX.Utility.Error
{
    /// <summary>
    /// 操作结果信息
    /// </summary>
    public class Msg
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsOK { get; set; }
        /// <summary>
        /// 返回给客户端的信息：成功时为文件地址，失败时为原因
        /// </summary>
        public string MsgToClient { get; set; }
    }
}
