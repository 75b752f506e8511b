/*
 * Runs one pktwallet process per wallet folder and talks to it with JSON-RPC over HTTP on
 * loopback. Start picks a free port, launches the process, and polls getinfo every 200 ms until
 * the daemon answers or the process exits. Every public call goes through Call, which posts a
 * request with a fresh id. Call returns the reply's result or throws with the daemon's error
 * message, and each method maps that JSON to a data class or a string. Dispose asks the daemon to
 * stop, then kills it if it stays alive.
 */
using SelnoTro.UISupport;
using SelnoTro.Wallet.Protobuf;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace SelnoTro.WalletBackend
{
    /// <summary>
    /// The wallet daemon (pktwallet) for one wallet folder, started on a free loopback port and
    /// driven over JSON-RPC. Its standard input stays open so it ends with this process.
    /// </summary>
    public class WalletDaemon : IWalletBackend
    {
        private readonly Process process;
        private readonly string rpcUrl;
        /// <summary>
        /// Shared by concurrent calls. Interlocked gives each request its own id, starting at 1.
        /// </summary>
        private int requestId;

        public string DataDirectory { get; }

        private WalletDaemon(string dataDirectory, Process process, int port)
        {
            DataDirectory = dataDirectory;
            this.process = process;
            rpcUrl = $"http://127.0.0.1:{port}/";
        }

        /// <summary>
        /// Starts the daemon and waits until it answers. Throws when it ends before that.
        /// </summary>
        public static async Task<WalletDaemon> Start(string dataDirectory, bool showOutput)
        {
            Directory.CreateDirectory(dataDirectory);
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so the daemon can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // The datadir argument is quoted so a folder path with spaces stays one argument.
            var process = Process.Start(new ProcessStartInfo("pktwallet", $"\"--datadir={dataDirectory}\" --rpclisten=127.0.0.1:{port}")
            {
                UseShellExecute = false,
                CreateNoWindow = !showOutput,
                RedirectStandardInput = true,
                RedirectStandardOutput = !showOutput,
                RedirectStandardError = !showOutput
            });
            // Redirected output must be drained, or the daemon could block once a pipe buffer
            // fills. The empty handlers discard every line.
            if (!showOutput)
            {
                process.OutputDataReceived += (sender, e) => { };
                process.ErrorDataReceived += (sender, e) => { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }

            var daemon = new WalletDaemon(dataDirectory, process, port);
            // A WebException means nothing is listening yet. Any other error, such as an error
            // reply, ends Start at once.
            while (true)
            {
                try
                {
                    await daemon.GetInfo().ConfigureAwait(false);
                    return daemon;
                }
                catch (WebException)
                {
                    // This is checked only after a failed call, so a daemon that exits early ends
                    // the wait with its exit code instead of looping forever.
                    if (process.HasExited)
                        throw new InvalidOperationException($"The wallet daemon exited with code {process.ExitCode}.");
                    await Task.Delay(200).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// One JSON-RPC call. An error in the reply throws with the daemon's message.
        /// </summary>
        private async Task<JsonElement> Call(string method, params object[] args)
        {
            var request = WebRequest.CreateHttp(rpcUrl);
            request.Method = "POST";
            request.ContentType = "application/json";
            // Serializes to {"method":...,"params":[...],"id":n}. The @ is needed because params
            // is a C# keyword.
            var body = JsonSerializer.SerializeToUtf8Bytes(new { method, @params = args, id = Interlocked.Increment(ref requestId) });
            using (var stream = await request.GetRequestStreamAsync().ConfigureAwait(false))
                await stream.WriteAsync(body, 0, body.Length).ConfigureAwait(false);

            WebResponse response;
            try
            {
                // A connection failure has no response and still throws the WebException, which
                // Start's retry loop relies on.
                response = await request.GetResponseAsync().ConfigureAwait(false);
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An error status still carries the JSON-RPC reply.
                response = ex.Response;
            }

            using (response)
            using (var output = response.GetResponseStream())
            using (var reply = await JsonDocument.ParseAsync(output).ConfigureAwait(false))
            {
                var root = reply.RootElement;
                // An error property that is present but null counts as success.
                if (root.TryGetProperty("error", out var error) && error.ValueKind != JsonValueKind.Null)
                    throw new InvalidOperationException(error.GetProperty("message").GetString());
                // The element is cloned so it stays usable after the using disposes the
                // JsonDocument.
                return root.GetProperty("result").Clone();
            }
        }

        public async Task<WalletInfo> GetInfo()
        {
            // Each of the four properties must be present with the right JSON type, or its getter
            // throws.
            var info = await Call("getinfo").ConfigureAwait(false);
            return new WalletInfo
            {
                WalletExists = info.GetProperty("walletexists").GetBoolean(),
                Resyncing = info.GetProperty("resyncing").GetBoolean(),
                WalletHeight = info.GetProperty("walletheight").GetInt64(),
                ChainHeight = info.GetProperty("chainheight").GetInt64()
            };
        }

        public async Task<string> GetDebugInfo()
        {
            // Makes the same getinfo call but returns the result's whole raw JSON.
            return (await Call("getinfo").ConfigureAwait(false)).GetRawText();
        }

        public async Task<string> CreateWallet(string passphrase, string seed)
        {
            return (await Call("createwallet", passphrase, seed).ConfigureAwait(false)).GetString();
        }

        public Task Unlock(string passphrase)
        {
            return Call("walletpassphrase", passphrase, 0);
        }

        public Task Lock()
        {
            return Call("walletlock");
        }

        public async Task<string> GetNewAddress(bool legacy)
        {
            return (await Call("getnewaddress", legacy).ConfigureAwait(false)).GetString();
        }

        public async Task<AddressBalance[]> GetAddressBalances()
        {
            var balances = await Call("getaddressbalances").ConfigureAwait(false);
            return balances.EnumerateArray().Select(b => new AddressBalance
            {
                Address = b.GetProperty("address").GetString(),
                Total = b.GetProperty("total").GetDecimal(),
                Spendable = b.GetProperty("spendable").GetDecimal(),
                Unconfirmed = b.GetProperty("unconfirmed").GetDecimal(),
                OutputCount = b.GetProperty("outputcount").GetInt32()
            }).ToArray();
        }

        public async Task<Transaction[]> GetTransactions(int skip, int count)
        {
            // The daemon takes count before skip, the reverse of this method's parameter order.
            var transactions = await Call("listtransactions", count, skip).ConfigureAwait(false);
            return transactions.EnumerateArray().Select(t =>
            {
                // Any category other than the three mapped below leaves Generated, Sent and
                // Received all false.
                var category = t.GetProperty("category").GetString();
                return new Transaction
                {
                    TransactionID = t.GetProperty("txid").GetString(),
                    Address = t.GetProperty("address").GetString(),
                    Amount = t.GetProperty("amount").GetDecimal(),
                    Confirmed = t.GetProperty("confirmations").GetInt64() > 0,
                    Abandoned = t.GetProperty("abandoned").GetBoolean(),
                    Generated = category == "generate",
                    Sent = category == "send",
                    Received = category == "receive",
                    BlockTime = DateTimeOffset.FromUnixTimeSeconds(t.GetProperty("blocktime").GetInt64()).UtcDateTime
                };
            }).ToArray();
        }

        public async Task<string> GetPrivateKey(string address)
        {
            return (await Call("dumpprivkey", address).ConfigureAwait(false)).GetString();
        }

        public Task ImportPrivateKey(string key, bool rescan)
        {
            return Call("importprivkey", key, rescan);
        }

        public async Task<string[]> ImportSeed(string seed, string seedPassphrase)
        {
            var addresses = await Call("importseed", seed, seedPassphrase).ConfigureAwait(false);
            return addresses.EnumerateArray().Select(a => a.GetString()).ToArray();
        }

        public async Task<string> GetWalletSeed()
        {
            return (await Call("getwalletseed").ConfigureAwait(false)).GetString();
        }

        public async Task<string> SendCoins(string toAddress, decimal amount, string[] fromAddresses)
        {
            // A null list is sent as an empty array, so this argument is always a JSON array.
            return (await Call("sendfrom", toAddress, amount, fromAddresses ?? new string[0]).ConfigureAwait(false)).GetString();
        }

        public async Task<string> SetNetworkStewardVote(string fromAddress, string voteFor, string voteAgainst)
        {
            return (await Call("setnetworkstewardvote", fromAddress, voteFor, voteAgainst).ConfigureAwait(false)).GetString();
        }

        public Task BeginResync(bool dropDatabase, int fromHeight = -1)
        {
            // The daemon receives fromHeight first. The default of -1 is passed on as is.
            return Call("resync", fromHeight, dropDatabase);
        }

        public Task CompactDatabase()
        {
            return Call("compactdb");
        }

        /// <summary>
        /// Asks the daemon to stop and kills it when it hasn't ended after 10 s.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Wait gives the reply up to 10 s, and a faulted task's AggregateException is
                // caught here. WaitForExit then allows up to 10 s more, so Kill can come after
                // about 20 s.
                Call("stop").Wait(10000);
            }
            catch (Exception)
            {
                // Already gone or not answering: the wait below decides.
            }
            if (!process.WaitForExit(10000))
                process.Kill();
            process.Dispose();
        }
    }
}
