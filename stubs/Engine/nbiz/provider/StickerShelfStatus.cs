// Stands in for the messaging engine's StickerShelfStatus (the maker's native component, which can't be had).
// Whether a sticker pack is still offered.
namespace nbiz.provider
{
    public enum StickerShelfStatus
    {
        Online = 0,
        Offline = 1,
    }
}
