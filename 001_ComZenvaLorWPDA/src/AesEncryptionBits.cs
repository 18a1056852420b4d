/*
 * Enumerates three AES key sizes, each member valued at its bit count.
 */
namespace Com.ZenvaLor.WPDA
{
    enum AesEncryptionBits
    {
        _BITS_128 = 128,
        _BITS_192 = 192,
        _BITS_256 = 256
    }
}
