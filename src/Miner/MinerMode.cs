namespace SelnoTro.Miner
{
    /// <summary>
    /// What the miner produces: packetcrypt's "ann" and "blk" modes.
    /// </summary>
    public enum MinerMode
    {
        Announcements,
        Blocks
    }
}
