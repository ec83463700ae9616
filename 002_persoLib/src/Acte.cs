/*
 * Declares Acte, whose only method Acte1 always returns null.
 */
namespace persoLib {
    class Acte {
        public Acte Acte1() {
            return null;
        }
    }
}
