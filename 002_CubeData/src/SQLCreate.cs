using System.Collections.Generic;

namespace Cube.Data
{
    /// <summary>
    /// Clase que genera el Create
    /// </summary>
    public class SQLCreate
    {
        private string strQuery;
        private string strColumns;
        // las columnas de las tablas y su tipo de datos
        private List<string> columns;

        /// <summary>
        /// Constructor que crea la conexión y la instancía
        /// </summary>
        public SQLCreate()
        {
            // Makes sure the shared connection strings exist before Execute runs.
            DataAccess.Instance.ConnectToDatabase();
            // Instanciamos la lista
            columns = new List<string>();
        }

        /// <summary>
        /// Creamos la tabla
        /// </summary>
        /// <param name="strTableName">Nombre de la tabla</param>
        public void CreateTable(string strTableName)
        {
            // Must be called before Execute, because Execute appends the column list to this text.
            strQuery = "CREATE TABLE " + strTableName + "( ";
        }

        /// <summary>
        /// Añadimos una columna con el tipo de datos a la tabla
        /// </summary>
        /// <param name="strColumnName">Nombre de la columna</param>
        /// <param name="strType">Tipo de datos de la columna</param>
        public void AddColumn(string strColumnName, string strType)
        {
            columns.Add(strColumnName + " " + strType);
        }

        /// <summary>
        /// Ejecutamos el "Create table"
        /// </summary>
        public void Execute()
        {
            // hacemos un loop por las columnas creadas
            foreach (string strColumn in columns)
            {
                // strColumns starts as null, and concatenation treats null as empty.
                strColumns += strColumn + ",";
            }

            // quitamos la última coma
            strColumns = strColumns.Remove(strColumns.Length - 1, 1);
            // Example: table T with columns ("ID","INTEGER") and ("Name","TEXT") gives "CREATE
            // TABLE T( ID INTEGER,Name TEXT)".
            DataAccess.Instance.ExecuteQuery(strQuery + strColumns + ")");
        }

    }
}
