/*
 * Contract for a two-way byte-array transform, Encrypt and its inverse Decrypt.
 */
namespace ManagerCenter.HttpServer
{
    public interface IDecrypt
    {
        byte[] Encrypt(byte[] data);
        byte[] Decrypt(byte[] data);
    }
}
