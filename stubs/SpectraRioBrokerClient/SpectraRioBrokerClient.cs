// Stand-in for the broker's .NET client library and for the broker server behind it (see
// README.md). The server's state is a folder, <temp>/SpectraRioBroker/<endpoint host>_<port>:
//   .tokens                      the tokens that CreateToken issued, one a line
//   <broker>/                    a broker, made by hand
//   <broker>/<object>/data       an archived object's bytes
//   <broker>/<object>/metadata   its metadata, one key=value a line
//   <broker>/<object>/relationships  the relationships it belongs to, one a line (laid by hand)
//   <broker>/<object>/offline    the media that must be brought online before it restores, one
//                                barcode a line (laid by hand)
// Jobs run in this process, in the background, and are kept in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Exceptions;
using SpectraLogic.SpectraRioBrokerClient.Model;

namespace SpectraLogic.SpectraRioBrokerClient
{
    internal class SpectraRioBrokerClient : ISpectraRioBrokerClient
    {
        private const string AllBrokers = "*";
        private static readonly object TokensLock = new object();
        private static readonly ConcurrentDictionary<Guid, Job> Jobs = new ConcurrentDictionary<Guid, Job>();

        private readonly string _endpoint;
        private readonly int _port;
        private string _token;

        public SpectraRioBrokerClient(string endpoint, int port)
        {
            _endpoint = endpoint;
            _port = port;
        }

        public CreateTokenResponse CreateToken(CreateTokenRequest request)
        {
            var root = ServerFolder();
            if (string.IsNullOrEmpty(request.Username) || string.IsNullOrEmpty(request.Password))
            {
                throw new AuthenticationFailureException("A username and a password are required");
            }

            var token = Guid.NewGuid().ToString("N");
            lock (TokensLock)
            {
                File.AppendAllText(Path.Combine(root, ".tokens"), token + Environment.NewLine);
            }
            return new CreateTokenResponse { Token = token };
        }

        public void UpdateToken(string token)
        {
            _token = token;
        }

        public IJob Archive(ArchiveRequest request)
        {
            var broker = BrokerFolder(AuthorizedServerFolder(), request.BrokerName);
            Validate(request.Files.Select(f => Tuple.Create(f.Name, f.Uri)));
            return Start(request.Files.Select(f => new JobStep(f.Name, f.Size, () => ArchiveFile(broker, f))));
        }

        public IJob Restore(RestoreRequest request)
        {
            var root = AuthorizedServerFolder();
            var brokers = Brokers(root, request.BrokerName);
            Validate(request.Files.Select(f => Tuple.Create(f.Name, f.Uri)));
            return Start(request.Files.Select(f => new JobStep(f.Name, RestoreSize(brokers, f), () => RestoreFile(brokers, f))));
        }

        public IJob GetJob(GetJobRequest request)
        {
            AuthorizedServerFolder();
            return Jobs[request.JobId].Snapshot();
        }

        public IJob Cancel(CancelRequest request)
        {
            AuthorizedServerFolder();
            var job = Jobs[request.JobId];
            job.Cancel();
            return job.Snapshot();
        }

        public void DeleteFile(DeleteFileRequest request)
        {
            var folder = FindObject(Brokers(AuthorizedServerFolder(), request.BrokerName), request.FileName);
            if (folder == null)
            {
                throw new FileNotFoundException("Object " + request.FileName + " was not found");
            }
            Directory.Delete(folder, true);
        }

        public Broker GetBroker(GetBrokerRequest request)
        {
            return new Broker { Name = Path.GetFileName(BrokerFolder(AuthorizedServerFolder(), request.BrokerName)) };
        }

        public BrokerRelationship GetBrokerRelationship(GetBrokerRelationshipRequest request)
        {
            var objects = Brokers(AuthorizedServerFolder(), request.BrokerName)
                .SelectMany(Directory.GetDirectories)
                .Where(o => ReadLines(o, "relationships").Contains(request.Relationship))
                .Select(o => new BrokerObject { Name = Path.GetFileName(o), Metadata = ReadMetadata(o) });
            return new BrokerRelationship { Objects = objects.ToList() };
        }

        /// <summary>
        /// Fails as an unreachable server would when the endpoint's folder does not exist.
        /// </summary>
        private string ServerFolder()
        {
            Uri uri;
            if (Uri.TryCreate(_endpoint, UriKind.Absolute, out uri))
            {
                var root = Path.Combine(Path.GetTempPath(), "SpectraRioBroker", uri.Host + "_" + _port);
                if (Directory.Exists(root))
                {
                    return root;
                }
            }
            throw new WebException("Unable to connect to the remote server " + _endpoint + ":" + _port, WebExceptionStatus.ConnectFailure);
        }

        private string AuthorizedServerFolder()
        {
            var root = ServerFolder();
            if (_token == null)
            {
                throw new MissingAuthorizationHeaderException();
            }
            lock (TokensLock)
            {
                if (!ReadLines(root, ".tokens").Contains(_token))
                {
                    throw new AuthenticationFailureException("The token was not issued by this server");
                }
            }
            return root;
        }

        private static string BrokerFolder(string root, string brokerName)
        {
            var folder = Path.Combine(root, brokerName);
            if (!Directory.Exists(folder))
            {
                throw new BrokerNotFoundException(brokerName);
            }
            return folder;
        }

        private static string[] Brokers(string root, string brokerName)
        {
            return brokerName == AllBrokers ? Directory.GetDirectories(root) : new[] { BrokerFolder(root, brokerName) };
        }

        private static string FindObject(IEnumerable<string> brokers, string name)
        {
            return brokers.Select(b => Path.Combine(b, name)).FirstOrDefault(Directory.Exists);
        }

        private static void Validate(IEnumerable<Tuple<string, string>> namesAndUris)
        {
            var errors = new List<ValidationError>();
            foreach (var nameAndUri in namesAndUris)
            {
                Uri uri;
                if (string.IsNullOrEmpty(nameAndUri.Item1))
                {
                    errors.Add(new ValidationError("name", "missing"));
                }
                if (!Uri.TryCreate(nameAndUri.Item2, UriKind.Absolute, out uri) || !uri.IsFile)
                {
                    errors.Add(new ValidationError("uri", "invalid_file_uri"));
                }
            }
            if (errors.Any())
            {
                throw new ValidationException(errors);
            }
        }

        private static IJob Start(IEnumerable<JobStep> steps)
        {
            var job = new Job(steps.ToList());
            Jobs[job.JobId] = job;
            Task.Run(() => job.Run());
            return job.Snapshot();
        }

        private static void ArchiveFile(string broker, ArchiveFile file)
        {
            using (var source = File.OpenRead(new Uri(file.Uri).LocalPath))
            {
                var folder = Directory.CreateDirectory(Path.Combine(broker, file.Name)).FullName;
                using (var target = File.Create(Path.Combine(folder, "data")))
                {
                    source.CopyTo(target);
                }
                File.WriteAllLines(Path.Combine(folder, "metadata"),
                    (file.Metadata ?? new Dictionary<string, string>()).Select(kv => kv.Key + "=" + kv.Value));
            }
        }

        private static long RestoreSize(IEnumerable<string> brokers, RestoreFile file)
        {
            var folder = FindObject(brokers, file.Name);
            return file.ByteRange != null
                ? file.ByteRange.EndingIndex - file.ByteRange.StartingIndex + 1
                : folder == null ? 0 : new FileInfo(Path.Combine(folder, "data")).Length;
        }

        private static void RestoreFile(IEnumerable<string> brokers, RestoreFile file)
        {
            var folder = FindObject(brokers, file.Name);
            if (folder == null)
            {
                throw new FileNotFoundException("Object " + file.Name + " was not found");
            }
            var offline = ReadLines(folder, "offline");
            if (offline.Any())
            {
                throw new IOException("MediaOnliningRequired: the media holding " + file.Name + " is offline [" + string.Join(", ", offline) + "]");
            }

            using (var source = File.OpenRead(Path.Combine(folder, "data")))
            {
                var first = file.ByteRange == null ? 0 : file.ByteRange.StartingIndex;
                var count = file.ByteRange == null ? source.Length : file.ByteRange.EndingIndex - first + 1;
                if (first < 0 || count < 0 || first + count > source.Length)
                {
                    throw new IOException("Byte range " + first + "-" + (first + count - 1) + " is outside object " + file.Name + " of " + source.Length + " bytes");
                }

                var path = new Uri(file.Uri).LocalPath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                source.Position = first;
                using (var target = File.Create(path))
                {
                    CopyBytes(source, target, count);
                }
            }
        }

        private static void CopyBytes(Stream source, Stream target, long count)
        {
            var buffer = new byte[81920];
            int read;
            while (count > 0 && (read = source.Read(buffer, 0, (int)Math.Min(buffer.Length, count))) > 0)
            {
                target.Write(buffer, 0, read);
                count -= read;
            }
        }

        private static string[] ReadLines(string folder, string fileName)
        {
            var path = Path.Combine(folder, fileName);
            return File.Exists(path) ? File.ReadAllLines(path).Where(l => l.Length > 0).ToArray() : new string[0];
        }

        private static IDictionary<string, string> ReadMetadata(string folder)
        {
            return ReadLines(folder, "metadata").Select(l => l.Split(new[] { '=' }, 2))
                .ToDictionary(kv => kv[0], kv => kv.Length > 1 ? kv[1] : string.Empty);
        }
    }
}
