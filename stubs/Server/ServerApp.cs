// Stands in for the backend REST server of the GarmeRo app: the HTTP side. Password login at
// /master/oauth/token gives a bearer token with an expiry; every other path answers 401 without a
// valid token. Bodies are JSON in the shapes of the app's DTOs (Newtonsoft, as the app sends them);
// a request the rules refuse gets 400 with a GarmeRo.Models.Error.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using GarmeRo.Models;
using GarmeRo.Models.Blending;
using GarmeRo.Models.Disptach;
using GarmeRo.Models.LbaWH;
using GarmeRo.Models.MergeLot;
using GarmeRo.Models.Quality;
using GarmeRo.Models.Rebag;
using GarmeRo.Models.Sorting;
using GarmeRo.Models.SplitLot;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;

namespace GarmeRo.Server
{
    /// <summary>
    /// One running server with a fresh store. Start it in-process with Start(url); Dispose stops it.
    /// </summary>
    public sealed class ServerApp : IDisposable
    {
        private readonly WebApplication app;
        private readonly Dictionary<string, (User user, DateTime expiresAt)> tokens = new Dictionary<string, (User, DateTime)>();
        private readonly double tokenLifetimeSeconds;

        public Store Store { get; } = Store.FromSeed();

        private ServerApp(string[] args, double tokenLifetimeSeconds, bool quiet)
        {
            this.tokenLifetimeSeconds = tokenLifetimeSeconds;
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            if (quiet)
            {
                builder.Logging.ClearProviders();
            }
            app = builder.Build();
            MapRoutes();
        }

        public static ServerApp Start(string url, double tokenLifetimeSeconds = 3600)
        {
            ServerApp server = new ServerApp(new[] { "--urls", url }, tokenLifetimeSeconds, true);
            server.app.StartAsync().GetAwaiter().GetResult();
            return server;
        }

        public static void Run(string[] args)
        {
            new ServerApp(args, 3600, false).app.Run();
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }

        private void MapRoutes()
        {
            app.MapPost("/master/oauth/token", async context => await (await Login(context)).ExecuteAsync(context));

            Get("/master/users/me", (q, user) => Store.UserDetails(user));
            Get("/master/cache", (q, user) => Store.Cache(q.Int("warehouseId"), q.Int("cropId")));
            Get("/master/certifications", (q, user) => Store.Seed.Certifications);
            Get("/master/certification-types", (q, user) => Store.Seed.CertificationTypes);
            Get("/master/crop-produce-stages", (q, user) => Store.CropProduceStages(q.Int("cropId")));
            Get("/master/grades", (q, user) => Store.Grades(q.Int("warehouseId")));
            Get("/master/quality-parameters", (q, user) => Store.QualityParameters(q.Int("cropId")));
            Get("/master/states", (q, user) => Store.States(q.Text("countryISOCode")));
            Get("/master/warehouse-areas", (q, user) => Store.Areas(q.Int("warehouseId")));
            Get("/master/warehouse-sub-areas", (q, user) => Store.SubAreas(q.Int("warehouseAreaId")));

            Get("/warehouse/lots/active", (q, user) => Store.ActiveLots(q.Int("warehouseId"), q.IntOrNull("processingStageId"), q.Text("direction"), null));
            Get("/warehouse/lots/active/by-display-id", (q, user) => Store.ActiveLots(q.Int("warehouseId"), q.IntOrNull("processingStageId"), q.Text("direction"), q.Text("warehouseLotDisplayId")));
            Get("/warehouse/lots/latest-status", (q, user) => Store.LatestStatus(q.Int("warehouseId"), q.Text("warehouseLotDisplayId")));
            Get("/warehouse/lots/merge-split", (q, user) => Store.MergeSplitLots(q.Int("warehouseId")));
            Get("/warehouse/lots/assignable", (q, user) => Store.AssignableLots(q.Int("warehouseId"), q.Int("processingStageId"), q.IntOrNull("cropProduceStageId")));
            Get("/warehouse/lots/history", (q, user) => Store.History(q.Int("warehouseId"), q.Text("warehouseLotDisplayId")));
            Get("/warehouse/shipment-orders/active", (q, user) => Store.ShipmentOrders(q.Int("warehouseId")));
            Post<SaveWHLotDTO>("/warehouse/lots", (dto, user) => Store.Receive(new List<SaveWHLotDTO> { dto }, false)[0]);
            Post<List<SaveWHLotDTO>>("/warehouse/lots/list", (dtos, user) => Store.Receive(dtos, false));
            Post<SaveWHLotProcessingDTO>("/warehouse/lots/processing", (dto, user) => Store.Process(dto));
            Post<List<BlendingDINDTO>>("/warehouse/lots/blending-din", (dtos, user) => Store.Din(dtos.Cast<SaveWHLotProcessingDTO>().ToList()));
            Post<SaveDONLOT>("/warehouse/lots/don", (dto, user) => Store.SortDon(dto));
            Post<MergeLotDTO>("/warehouse/lots/merge", (dto, user) => Store.Merge(dto));
            Post<SplitLotDTO>("/warehouse/lots/split", (dto, user) => Store.Split(dto));
            Post<RebagLotDTO>("/warehouse/lots/rebag", (dto, user) => Store.Rebag(dto));
            Post<DispatchDTO>("/warehouse/lots/dispatch", (dto, user) => Store.Dispatch(dto));

            Get("/lbawarehouse/lots/active", (q, user) => Store.LbaActiveLots(q.Int("warehouseId"), q.IntOrNull("certificationTypeId"), q.IntOrNull("cropProduceStageId")));
            Post<LbaWHLot>("/lbawarehouse/lots", (dto, user) => Store.Receive(new List<SaveWHLotDTO> { dto }, true)[0]);
            Post<LbaDispatchLot>("/lbawarehouse/lots/dispatch", (dto, user) => Store.LbaDispatch(dto));
            Get("/collection/collection-lots", (q, user) => Store.CollectionLot(q.Text("collectionLotDisplayId")));
        }

        private async Task<IResult> Login(HttpContext context)
        {
            IFormCollection form = await context.Request.ReadFormAsync();
            User user = Store.Seed.Users.FirstOrDefault(u => u.Username == form["username"] && u.Password == form["password"]);
            // Only the password grant is accepted here. The refresh_token returned below is never
            // stored, so a later request with grant_type=refresh_token gets this 400. An OAuth 2.0
            // server that issues refresh tokens accepts that grant at its token endpoint.
            if (user == null || form["grant_type"] != "password")
            {
                return Json(new Error { errorCode = 400, message = "Bad credentials" }, 400);
            }
            string token = Guid.NewGuid().ToString("N");
            lock (tokens)
            {
                tokens[token] = (user, DateTime.UtcNow.AddSeconds(tokenLifetimeSeconds));
            }
            return Json(new RefreshDTO { access_token = token, token_type = "bearer", refresh_token = Guid.NewGuid().ToString("N"), expires_in = (int)Math.Ceiling(tokenLifetimeSeconds), scope = "read write", jti = Guid.NewGuid().ToString() }, 200);
        }

        private void Get(string path, Func<Query, User, object> handler)
        {
            app.MapGet(path, (HttpContext context) => Answer(context, user => handler(new Query(context.Request.Query), user)));
        }

        private void Post<T>(string path, Func<T, User, object> handler)
        {
            app.MapPost(path, async (HttpContext context) =>
            {
                string body = await new StreamReader(context.Request.Body).ReadToEndAsync();
                await Answer(context, user =>
                {
                    T dto = JsonConvert.DeserializeObject<T>(body);
                    if (dto == null)
                    {
                        throw new Refused("The request has no body");
                    }
                    return handler(dto, user);
                }).ExecuteAsync(context);
            });
        }

        /// <summary>
        /// Runs one request on the store: 401 without a valid bearer token, 400 with an Error when
        /// a rule refuses it.
        /// </summary>
        private IResult Answer(HttpContext context, Func<User, object> work)
        {
            string header = context.Request.Headers.Authorization.ToString();
            string token = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : "";
            (User user, DateTime expiresAt) session;
            lock (tokens)
            {
                if (!tokens.TryGetValue(token, out session) || session.expiresAt <= DateTime.UtcNow)
                {
                    return Json(new Error { errorCode = 401, message = "Unauthorized" }, 401);
                }
            }
            try
            {
                lock (Store)
                {
                    return Json(Store.Atomically(() => work(session.user)), 200);
                }
            }
            catch (Refused refused)
            {
                return Json(new Error { errorCode = 400, message = refused.Message }, 400);
            }
        }

        private static IResult Json(object value, int status)
        {
            return Results.Content(JsonConvert.SerializeObject(value), "application/json", null, status);
        }

        /// <summary>
        /// The query string of a GET, read as the services write it.
        /// </summary>
        public class Query
        {
            private readonly IQueryCollection query;

            public Query(IQueryCollection query)
            {
                this.query = query;
            }

            public string Text(string name)
            {
                string value = query[name];
                return string.IsNullOrEmpty(value) ? null : value;
            }

            public int? IntOrNull(string name)
            {
                string value = Text(name);
                int number;
                if (value == null)
                {
                    return null;
                }
                if (!int.TryParse(value, out number))
                {
                    throw new Refused(name + " is not a number");
                }
                return number;
            }

            public int Int(string name)
            {
                int? value = IntOrNull(name);
                if (value == null)
                {
                    throw new Refused(name + " is required");
                }
                return value.Value;
            }
        }
    }

    /// <summary>
    /// A request the rules refuse; it goes back as 400 with its message.
    /// </summary>
    public class Refused : Exception
    {
        public Refused(string message) : base(message)
        {
        }
    }
}
