using System;

/// <summary>
/// DES decryption of the game's packed resources (Lua packs, asset map, .uos bundles, word
/// lists). This build holds no key and no decoder: every encrypted input is reported as
/// unreadable and null is returned, so only plain files are read.
/// </summary>
public static class calrivioDesHelper
{
    public static byte[] Decrypt(byte[] data, int offset, int count, byte[] key, byte[] iv)
    {
        calrivioLogUtil.GError("calrivioDesHelper.Decrypt : can't read encrypted data ({0} bytes), no key in this build", count);
        return null;
    }
}
