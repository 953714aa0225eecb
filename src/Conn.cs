/*
 * Groups five settable string properties, Server, Port, Db, Pwd and Uid, in one plain object.
 */
namespace PostgreSQLODBC
{
    public class Conn
    {
        public string Server { get; set; }

        public string Port { get; set; }

        public string Db { get; set; }

        public string Pwd { get; set; }

        public string Uid { get; set; }
    }
}
