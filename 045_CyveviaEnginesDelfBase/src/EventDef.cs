/*
 * An event's name and parameter types are recorded, and a null type array becomes an empty one, so
 * argType is never null.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class EventDef {
        internal string name;
        internal Type[] argType;

        public EventDef(String name, Type[] argType) {
            this.name = name;
            if (argType != null) {
                this.argType = argType;
            } else {
                this.argType = new Type[0]; // No param
            }
        }
    }
}
