// Stand-in for the client's session with the application server: the server's tables come from an XML data file.
namespace Ice.Core
{
    public class Session
    {
        public Session(string dataFile, string plantID)
        {
            Data.ReadXml(dataFile);
            PlantID = plantID;
        }

        public string PlantID { get; private set; }
        public System.Data.DataSet Data { get; } = new System.Data.DataSet();
    }
}
