/*
 * Declares one method that copies state into an existing instance of T.
 */
namespace PT_Serialization
{
    public interface IDeepCopy <T>
    {
        void CopyTo(T other);
    }
}
