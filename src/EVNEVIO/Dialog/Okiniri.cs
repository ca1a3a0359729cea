/*
 * Holds twelve public string fields and no behavior, serving as a plain data record.
 */
using System;

namespace EVNEVIO.Dialog
{
    /// <summary>
    /// Marked serializable so .NET serializers can save and restore every field; renaming a field
    /// may break stored data.
    /// </summary>
    [Serializable]
    public class Okiniri
    {
        public String name;

        public String LastUpdate;

        public String DefInn;

        public String DefOpen;

        public String DefBattle;

        public String DefOver;

        public String RYUNE;

        public String HerosMarch;

        public String BeyonedMyHeart;

        public String Uno;

        public String ScarletPlain;

        public String SenceOfDeath;
    }
}
