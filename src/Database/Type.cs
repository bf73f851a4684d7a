/*
 * Plain ID-and-name record. Inside this namespace, its name takes precedence over System.Type
 * despite the using directive.
 */
using System;

namespace PokedexMobile.Database
{
    public class Type
    {
        public int IDType { get; set; }
        public string NomType { get; set; }
    }
}
