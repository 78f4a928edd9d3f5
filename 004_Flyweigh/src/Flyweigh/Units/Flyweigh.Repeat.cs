/*
 * Declares the sealed class Flyweigh in this namespace with an empty body.
 */
namespace Flyweigh.Units {
    public sealed class Flyweigh {
    }
}
