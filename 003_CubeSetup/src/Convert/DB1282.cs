/*
 * Empty class whose parameterless constructor does nothing and holds no state.
 */
using System;

namespace Cube.Setup.Convert
{
    public class DB1282
    {
        #region Konstruktor/Destruktor
        public DB1282()
        {
        }
        #endregion
    }
}
