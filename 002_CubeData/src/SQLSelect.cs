using System.Data;
using System.Collections.Generic;

namespace Cube.Data
{
    /// <summary>
    /// Clase que genera el SELECT
    /// </summary>
    public class SQLSelect
    {
        /// <summary>
        /// Select, From and Where append with +=, so every call adds to the text from earlier calls
        /// on the same object.
        /// </summary>
        private string strSelect;
        private string strFrom;
        private string strWhere;
        private string strJoin;
        /// <summary>
        /// Set only by GetDataTable. Before that, GetQuery for a non-join query returns just the
        /// ORDER BY text.
        /// </summary>
        private string strQuery;
        /// <summary>
        /// Starts empty so the ORDER BY part adds nothing when OrderBy is not called.
        /// </summary>
        private string strOrderBy = string.Empty;

        /// <summary>
        /// Constructor que crea la conexión y se instancia la clase
        /// </summary>
        public SQLSelect()
        {
            DataAccess.Instance.ConnectToDatabase();
        }

        /// <summary>
        /// ¿Qué columnas queremos seleccionar?
        /// </summary>
        /// <param name="strColumns">Las columnas</param>
        public void Select(string strColumns)
        {
            // Each call adds a trailing comma that is trimmed when the query is built. strSelect
            // starts as null, which concatenates as empty.
            strSelect += strColumns + ",";
        }

        /// <summary>
        /// ¿De dónde consultaremos?
        /// </summary>
        /// <param name="strTable">La tabla</param>
        public void From(string strTable)
        {
            // Each call adds its own " FROM ", so this is meant to be called once.
            strFrom += " FROM " + strTable + " ";
        }

        /// <summary>
        /// Filtramos por n condiciones
        /// </summary>
        /// <param name="strConditions">Las condiciones</param>
        public void Where(string strConditions)
        {
            // strConditions goes into the SQL exactly as given.
            strWhere += " WHERE " + strConditions + " ";
        }

        /// <summary>
        /// El SELECT está formado por un inner join
        /// </summary>
        /// <param name="strTable1">La tabla1</param>
        /// <param name="strTable2">La tabla2</param>
        /// <param name="strColumn1">La columna1 dónde el ID = columna2</param>
        /// <param name="strColumn2">La columna2</param>
        public void Join(string strTable1, string strTable2, string strColumn1, string strColumn2)
        {
            // Takes a copy of the current Select and From text, so Select and From must be called
            // first. Later calls do not change it, and Where text is not part of it.
            strJoin = "SELECT " + strSelect.TrimEnd(',') + strFrom + " INNER JOIN " + strTable2 + " ON " + strTable1 + "." + strColumn1 + " = " + strTable2 + "." + strColumn2;
        }

        /// <summary>
        /// Establecemos el ordre del SELECT
        /// </summary>
        /// <param name="strColumn">La columna que queremos ordenar</param>
        /// <param name="ascendent">ASC o DESC</param>
        public void OrderBy(string strColumn, bool ascendent)
        {
            if (ascendent)
                strOrderBy = " ORDER BY " + strColumn + " ASC";
            else
                strOrderBy = " ORDER BY " + strColumn + " DESC";
        }

        /// <summary>
        /// Conseguimos la query para escribirla en un tooltip
        /// </summary>
        /// <returns>La query</returns>
        public string GetQuery()
        {
            // comprobamos si el SELECT es un join
            if (!string.IsNullOrEmpty(strJoin))
                return strJoin + strOrderBy; // si
            else
                return strQuery + strOrderBy; // no
        }

        /// <summary>
        /// Obtenemos una DataTable para enviarla a un datagridview
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable GetDataTable()
        {
            // quitamos la última coma
            strSelect = strSelect.TrimEnd(',');
            // string con la query que ejecutaremos
            strQuery = "SELECT " + strSelect + strFrom + strWhere;

            // comprobamos si el SELECT es un join
            if (strJoin != null)
                return DataAccess.Instance.DataAdapter(strJoin + strOrderBy);
            else
                return DataAccess.Instance.DataAdapter(strQuery + strOrderBy);
        }

    }
}
