/*
 * Launches packetcrypt as a child process and parses each line it prints into the public figures.
 * Start builds the command line, for example Blocks with 4 threads gives "blk -p <address> -t 4
 * <pool>". Start also snapshots the current totals, and ReadStatus adds each printed count to that
 * snapshot, so figures carry over when the miner is restarted. Stop shuts the process down and
 * clears it so Start can run again.
 */
using System;
using System.Diagnostics;

namespace SelnoTro.Miner
{
    /// <summary>
    /// Runs the PacketCrypt miner (packetcrypt) against the pool and keeps the latest figures it
    /// prints, from lines such as "block=1 difficulty=4096 mined=10 accepted=9 rejected=1 dropped=0".
    /// The announcement counts are totals over this PoolMiner's life, across miner restarts.
    /// </summary>
    public class PoolMiner
    {
        private const string PoolUrl = "https://pool.coinwallet.example/";
        private Process process;

        public bool Running => process != null && !process.HasExited;
        public uint AnnsMined { get; private set; }
        public uint AnnsAccepted { get; private set; }
        public uint AnnsRejected { get; private set; }
        public uint AnnsDropped { get; private set; }
        public uint Difficulty { get; private set; }
        public uint BlockHeight { get; private set; }

        public void Start(string address, int threads, MinerMode mode)
        {
            if (Running)
                throw new InvalidOperationException("The miner is already running.");
            // Disposes a previous miner that has already exited before a new one replaces it.
            Stop();

            var modeArgument = mode == MinerMode.Blocks ? "blk" : "ann";
            var miner = new Process
            {
                StartInfo = new ProcessStartInfo("packetcrypt", $"{modeArgument} -p {address} -t {threads} {PoolUrl}")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            };
            // The new process's counts start over. For example, with AnnsMined at 10 before a
            // restart, a line with mined=3 gives 13. The snapshot is assigned, not added to,
            // because each printed count replaces the last one.
            var counted = new[] { AnnsMined, AnnsAccepted, AnnsRejected, AnnsDropped };
            miner.OutputDataReceived += (sender, e) => ReadStatus(e.Data, counted);
            // Standard error is drained and discarded, so the miner never stalls on a full, unread
            // pipe.
            miner.ErrorDataReceived += (sender, e) => { };
            miner.Start();
            miner.BeginOutputReadLine();
            miner.BeginErrorReadLine();
            // This is set only after Start succeeds, so a launch failure leaves Running false.
            process = miner;
        }

        /// <summary>
        /// Called on a background thread for every output line.
        /// </summary>
        private void ReadStatus(string line, uint[] counted)
        {
            // A null line marks the end of the output stream.
            if (line == null)
                return;
            foreach (var field in line.Split(' '))
            {
                var pair = field.Split('=');
                // Fields without exactly one '=' or without an unsigned number, such as "a=b=c" or
                // "mined=-1", are skipped.
                if (pair.Length != 2 || !uint.TryParse(pair[1], out var value))
                    continue;
                switch (pair[0])
                {
                    case "block": BlockHeight = value; break;
                    case "difficulty": Difficulty = value; break;
                    case "mined": AnnsMined = counted[0] + value; break;
                    case "accepted": AnnsAccepted = counted[1] + value; break;
                    case "rejected": AnnsRejected = counted[2] + value; break;
                    case "dropped": AnnsDropped = counted[3] + value; break;
                }
            }
        }

        /// <summary>
        /// Closing its standard input ends the miner with its workers; a miner that doesn't end
        /// within 5 s is killed.
        /// </summary>
        public void Stop()
        {
            if (process == null)
                return;
            if (!process.HasExited)
            {
                // This follows the shutdown described above. HasExited is checked first because
                // the process may already have ended by itself.
                process.StandardInput.Close();
                if (!process.WaitForExit(5000))
                    process.Kill();
            }
            process.Dispose();
            process = null;
        }
    }
}
