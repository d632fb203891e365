using System;
using System.Collections.Generic;

namespace Cube.Data
{
    /// <summary>
    /// Clase que genera el UPDATE
    /// </summary>
    public class SQLUpdate
    {
        // actualizamos en origen
        private string strSource;
        // los valores
        private string strColumns;
        /// <summary>
        /// Replaced, not appended, by each Where call, so only the last condition is used.
        /// </summary>
        private string strWhere;
        private string strQuery;
        // lista de columnas a actualizar
        private List<string> columnsList;

        /// <summary>
        /// Constructor que crea la conexión y se instancia la clase
        /// </summary>
        public SQLUpdate()
        {
            DataAccess.Instance.ConnectToDatabase();
            columnsList = new List<string>();
        }

        /// <summary>
        /// Ponemos la tabla donde vamos actualizar los datos
        /// </summary>
        /// <param name="strTableName">La tabla</param>
        public void Source(string strTableName)
        {
            strSource = "UPDATE " + strTableName;
        }

        /// <summary>
        /// Actualizamos los diferentes valores de las columnas
        /// </summary>
        /// <param name="strColumn">La columna a actualizar</param>
        /// <param name="strValue">Valor a actualizar</param>
        public void SetColumnValue(string strColumn, string strValue)
        {
            // Single quotes are doubled and null becomes ''. Example: ("Name","it's") gives
            // Name='it''s'.
            string query = strColumn + "='" + (strValue ?? string.Empty).Replace("'", "''") + "' ";
            columnsList.Add(query);
        }

        /// <summary>
        /// Filtramos en base a una condición
        /// </summary>
        /// <param name="strColumn">La columna donde filtrar</param>
        /// <param name="strValue">El valor</param>
        public void Where(string strColumn, string strValue)
        {
            strWhere = " " + strColumn + "='" + (strValue ?? string.Empty).Replace("'", "''") + "' ";
        }

        /// <summary>
        /// Ejecutamos el UPDATE
        /// </summary>
        public void Execute()
        {
            // Rebuilt on every Execute. columnsList is kept, so the same assignments are used
            // again if Execute is called again.
            strColumns = " SET ";

            // hacemos un loop por las diferentes columnas a actualizar
            foreach (string strTemp in columnsList)
            {
                // Example: Source("T"), SetColumnValue("Name","a"), Where("ID","3") gives "UPDATE
                // T SET  Name='a'  WHERE ID='3' ".
                strColumns += " " + strTemp + ",";
            }

            // quitamos la última coma
            strColumns = strColumns.Remove(strColumns.Length - 1, 1);

            strQuery = strSource + strColumns + " WHERE" + strWhere;

            DataAccess.Instance.ExecuteQuery(strQuery);
        }

    }
}
