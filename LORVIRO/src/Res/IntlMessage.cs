namespace LORVIRO.Res
{
    /// <summary>
    /// One device text as returned by IntlProvider.GetMessage.
    /// </summary>
    public class IntlMessage
    {
        public IntlMessage(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
