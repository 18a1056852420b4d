/*
 * Bundles one sticker's name, flags, sound type, path prefix and files; because it is a struct,
 * copies still share the same StickerFiles list.
 */
using System.Collections.Generic;
using Windows.Storage;
using Newtonsoft.Json;
using System.Net.Http;
using prilalix.Data;

namespace prilalix.Service
{
    public struct StickerFileInfo
    {
        public string StickerName;
        public bool IsLocal;
        public bool HasDesc;
        public bool HasSound;
        public StickerSoundType SoundType;
        public string StickerPrefixPath;
        public List<StorageFile> StickerFiles;
    }
}
