/*
 * Plain holder that pairs a text's content with its row ID for list binding; Msg defaults to empty
 * and ID to 0.
 */
namespace LazySMS
{
    public class SMSInfo
    {
        private string m_Msg = "";

        private int m_ID = 0;

        public string Msg
        {
            get { return m_Msg; }
            set { m_Msg = value; }
        }

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
    }
}
