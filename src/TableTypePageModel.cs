/*
 * Holds a settable list of Database.Type records.
 */
using System.Collections.Generic;

namespace PokedexMobile
{
    public class TableTypePageModel
    {
        public List<Database.Type> Types { get; set; }
    }
}
