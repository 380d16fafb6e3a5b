namespace DorroFen
{
    /// <summary>
    /// 实时数据事件的委托
    /// </summary>
    /// <param name="sender">消息的底层发出者</param>
    /// <param name="r">传入的消息实体</param>
    public delegate void ReceiveGLogData(object sender, Record r);
}
