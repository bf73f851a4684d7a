/*
 * One menu entry: title, icon, page type to open, title resource key.
 */
using System;

namespace PokedexMobile
{
    public class MasterPageItem 
    {
        public string Title { get; set; }
        public string IconSource { get; set; }
        public Type TargetType { get; set; }
        public string LangItem { get; set; }


    }
}
