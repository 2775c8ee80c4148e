// The stand-in for the app's PHP backend: the stored records (assets, clients, tasks, users,
// settings, rentals, transactions), searched, added and updated from what the app posts.
using System.Text.Json;
using static MiriVel.Server.Router;

namespace MiriVel.Server;

/// <summary>
/// Serves the list and save requests for one account's assets, clients, tasks, users, settings,
/// rentals and transactions. Reads go through Store.Read, keep only the caller's account, filter
/// with a case-insensitive search over chosen fields and meta values, and shape each record as
/// JSON. Most saves check Auth.MayUse and read the form, then run one Store.Write. That write finds
/// or creates the record, edits a JSON clone, sends known keys to columns and the rest to Meta, and
/// validates. It then adds the record with d.NewId or replaces it at its index, so a failed check
/// leaves the stored record as it was.
/// </summary>
internal static class Records
{
    private static IResult List(IEnumerable<object> data) => Json(new { success = true, error = (string)null, data = data.ToList() });

    private static IResult Denied(string area) => Fail($"This user may not change {area}.", 403);

    /// <summary>A case-insensitive substring search over the given texts and the meta values.</summary>
    private static bool Matches(string search, Dictionary<string, string> meta, params object[] fields)
    {
        if (string.IsNullOrWhiteSpace(search)) return true;
        search = search.Trim();
        return fields.Select(f => Convert.ToString(f, System.Globalization.CultureInfo.InvariantCulture))
                     .Concat(meta?.Values ?? Enumerable.Empty<string>())
                     .Any(f => f != null && f.Contains(search, StringComparison.OrdinalIgnoreCase));
    }

    private static T Clone<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value, Store.FileJson), Store.FileJson);

    private static string Stamp() => DateTime.Now.ToString("yyyyMMddHHmmssfff");

    // ---- assets ----

    private static object AssetJson(Asset a) => new
    {
        id = a.Id, name = a.Name, description = a.Description, price_hourly = a.PriceHourly, price_daily = a.PriceDaily,
        price_monthly = a.PriceMonthly, latitude = a.Latitude, longitude = a.Longitude, status = a.Status, type = a.Type,
        photo_url = a.PhotoUrl ?? "", gps_imei = a.GpsImei ?? "", meta = a.Meta ?? new(),
    };

    internal static Task<IResult> GetAssets(Call c) => Task.FromResult(c.Store.Read(d => List(
        d.Assets.Where(a => a.Account == c.Account && Matches(c.Q("search"), a.Meta, a.Name, a.Description, a.Type, a.Status, a.GpsImei))
                .OrderBy(a => a.Id).Select(AssetJson))));

    /// <summary>Multipart: one part per field; base columns go to columns, the rest into meta; file part photo_url.</summary>
    internal static async Task<IResult> SaveAsset(Call c)
    {
        if (!Auth.MayUse(c.User, "assets")) return Denied("assets");
        var form = await c.Form();
        int id = Store.Int(c.Q("id"));
        var type = c.Q("type").Trim().ToLowerInvariant();
        var photo = c.File("photo_url") is { Length: > 0 } f ? await Files.Keep(c.Store, f, $"assets/{c.Account}", $"asset_{Stamp()}") : null;
        var (error, status, savedId) = c.Store.Write(d =>
        {
            var asset = id == 0 ? new Asset { Account = c.Account, Type = type } : d.Assets.FirstOrDefault(a => a.Id == id && a.Account == c.Account);
            if (asset == null) return ("Asset not found.", 404, 0);
            asset = Clone(asset);
            foreach (var (key, value) in form)
            {
                switch (key)
                {
                    case "name": asset.Name = value.Trim(); break;
                    case "description": asset.Description = value; break;
                    case "price_hourly": asset.PriceHourly = Store.Num(value); break;
                    case "price_daily": asset.PriceDaily = Store.Num(value); break;
                    case "price_monthly": asset.PriceMonthly = Store.Num(value); break;
                    case "latitude": asset.Latitude = Store.Num(value); break;
                    case "longitude": asset.Longitude = Store.Num(value); break;
                    case "status": asset.Status = value; break;
                    case "type": asset.Type = value.Trim().ToLowerInvariant(); break;
                    case "gps_imei": asset.GpsImei = value; break;
                    case "photo_url": asset.PhotoUrl = value; break;
                    case "id": case "token": break;
                    default: asset.Meta[key] = value; break;
                }
            }
            if (photo != null) asset.PhotoUrl = photo;
            if (string.IsNullOrWhiteSpace(asset.Name)) return ("The asset name is required.", 400, 0);
            if (string.IsNullOrWhiteSpace(asset.Type)) return ("Please choose the asset type.", 400, 0);
            if (id == 0)
            {
                asset.Id = d.NewId();
                d.Assets.Add(asset);
            }
            else
                d.Assets[d.Assets.FindIndex(a => a.Id == id)] = asset;
            return (null, 200, asset.Id);
        });
        return error != null ? Fail(error, status) : Json(new { success = true, asset_id = savedId });
    }

    // ---- clients ----

    private static object ClientJson(Client x) => new
    {
        id = x.Id, name = x.Name, email = x.Email, phone = x.Phone, address = x.Address, photo_url = x.PhotoUrl ?? "",
        id_image_url = x.IdImageUrl ?? "", status = x.Status, meta = x.Meta ?? new(),
    };

    internal static Task<IResult> GetClients(Call c) => Task.FromResult(c.Store.Read(d => List(
        d.Clients.Where(x => x.Account == c.Account && Matches(c.Q("search"), x.Meta, x.Name, x.Email, x.Phone, x.Address, x.Status))
                 .OrderBy(x => x.Id).Select(ClientJson))));

    /// <summary>Multipart like save_asset.php; file parts photo_url and id_image_url.</summary>
    internal static async Task<IResult> SaveClient(Call c)
    {
        if (!Auth.MayUse(c.User, "clients")) return Denied("clients");
        var form = await c.Form();
        int id = Store.Int(c.Q("id"));
        var photo = c.File("photo_url") is { Length: > 0 } p ? await Files.Keep(c.Store, p, $"clients/{c.Account}", $"photo_{Stamp()}") : null;
        var idImage = c.File("id_image_url") is { Length: > 0 } m ? await Files.Keep(c.Store, m, $"clients/{c.Account}", $"id_{Stamp()}") : null;
        var (error, status, savedId) = c.Store.Write(d =>
        {
            var client = id == 0 ? new Client { Account = c.Account } : d.Clients.FirstOrDefault(x => x.Id == id && x.Account == c.Account);
            if (client == null) return ("Client not found.", 404, 0);
            client = Clone(client);
            foreach (var (key, value) in form)
            {
                switch (key)
                {
                    case "name": client.Name = value.Trim(); break;
                    case "email": client.Email = value.Trim(); break;
                    case "phone": client.Phone = value.Trim(); break;
                    case "address": client.Address = value; break;
                    case "status": client.Status = value; break;
                    case "photo_url": client.PhotoUrl = value; break;
                    case "id_image_url": client.IdImageUrl = value; break;
                    case "user_id": case "id": case "token": break;
                    default: client.Meta[key] = value; break;
                }
            }
            if (photo != null) client.PhotoUrl = photo;
            if (idImage != null) client.IdImageUrl = idImage;
            if (string.IsNullOrWhiteSpace(client.Name)) return ("The client name is required.", 400, 0);
            if (id == 0)
            {
                client.Id = d.NewId();
                d.Clients.Add(client);
            }
            else
                d.Clients[d.Clients.FindIndex(x => x.Id == id)] = client;
            return (null, 200, client.Id);
        });
        return error != null ? Fail(error, status) : Json(new { success = true, client_id = savedId });
    }

    // ---- tasks ----

    internal static Task<IResult> GetTasks(Call c) => Task.FromResult(c.Store.Read(d => List(
        d.Tasks.Where(t => t.Account == c.Account)
               .Select(t => (t, a: d.Assets.FirstOrDefault(a => a.Id == t.AssetId && a.Account == c.Account)))
               .Where(x => Matches(c.Q("search"), x.t.Meta, x.t.Name, x.t.Description, x.t.Status, x.t.Priority, x.t.AssignedContact, x.a?.Name))
               .OrderBy(x => x.t.Id)
               .Select(x => new
               {
                   id = x.t.Id, asset_id = x.t.AssetId, asset_name = x.a?.Name ?? "", name = x.t.Name, description = x.t.Description,
                   amount = x.t.Amount, status = x.t.Status, assigned_contact = x.t.AssignedContact,
                   assigned_contact_phone = x.t.AssignedContactPhone, assigned_contact_email = x.t.AssignedContactEmail,
                   assigned_date = x.t.AssignedDate, priority = x.t.Priority, asset_photo_url = x.a?.PhotoUrl ?? "", meta = x.t.Meta ?? new(),
               }))));

    /// <summary>Form (urlencoded) fields of tasks_fields.php; id=0 adds.</summary>
    internal static async Task<IResult> SaveTask(Call c)
    {
        if (!Auth.MayUse(c.User, "tasks")) return Denied("tasks");
        var form = await c.Form();
        int id = Store.Int(c.Q("id"));
        var (error, status, savedId) = c.Store.Write(d =>
        {
            var task = id == 0 ? new TaskItem { Account = c.Account } : d.Tasks.FirstOrDefault(t => t.Id == id && t.Account == c.Account);
            if (task == null) return ("Task not found.", 404, 0);
            task = Clone(task);
            foreach (var (key, value) in form)
            {
                switch (key)
                {
                    case "name": task.Name = value.Trim(); break;
                    case "description": task.Description = value; break;
                    case "amount": task.Amount = Store.Num(value); break;
                    case "status": task.Status = value; break;
                    case "priority": task.Priority = value; break;
                    case "asset_id": task.AssetId = Store.Int(value); break;
                    case "assigned_contact": task.AssignedContact = value; break;
                    case "assigned_contact_phone": task.AssignedContactPhone = value; break;
                    case "assigned_contact_email": task.AssignedContactEmail = value; break;
                    case "assigned_date": task.AssignedDate = value; break;
                    case "id": case "token": break;
                    default: task.Meta[key] = value; break;
                }
            }
            if (string.IsNullOrWhiteSpace(task.Name)) return ("The task name is required.", 400, 0);
            if (task.AssetId != 0 && !d.Assets.Any(a => a.Id == task.AssetId && a.Account == c.Account))
                return ("The chosen asset does not exist.", 400, 0);
            if (id == 0)
            {
                task.Id = d.NewId();
                d.Tasks.Add(task);
            }
            else
                d.Tasks[d.Tasks.FindIndex(t => t.Id == id)] = task;
            return (null, 200, task.Id);
        });
        return error != null ? Fail(error, status) : Json(new { success = true, task_id = savedId });
    }

    // ---- users ----

    /// <summary>The account's users other than its administrator (who has its own password form).</summary>
    internal static Task<IResult> GetUsers(Call c) => Task.FromResult(c.Store.Read(d => List(
        d.Users.Where(u => u.Account == c.Account && !u.IsAdmin && Matches(c.Q("search"), u.Meta, u.Username, u.Email, u.FullName, u.Status))
               .OrderBy(u => u.Id)
               .Select(u => new { id = u.Id, username = u.Username, email = u.Email ?? "", full_name = u.FullName ?? "", status = u.Status, meta = u.Meta ?? new() }))));

    /// <summary>Form fields of users_fields.php; password_hash arrives as the typed password and is hashed here.</summary>
    internal static async Task<IResult> SaveUser(Call c)
    {
        if (!Auth.MayUse(c.User, "users")) return Denied("users");
        var form = await c.Form();
        int id = Store.Int(c.Q("id"));
        var (error, status, savedId) = c.Store.Write(d =>
        {
            var user = id == 0 ? new User { Account = c.Account } : d.Users.FirstOrDefault(u => u.Id == id && u.Account == c.Account && !u.IsAdmin);
            if (user == null) return ("User not found.", 404, 0);
            user = Clone(user);
            string password = null;
            foreach (var (key, value) in form)
            {
                switch (key)
                {
                    case "username": user.Username = value.Trim(); break;
                    case "email": user.Email = value.Trim(); break;
                    case "full_name": user.FullName = value.Trim(); break;
                    case "status": user.Status = value; break;
                    case "password_hash": case "password": password = value; break;
                    case "id": case "token": case "is_admin": break;
                    default: user.Meta[key] = value; break;
                }
            }
            if (string.IsNullOrWhiteSpace(user.Username) || user.Username.Contains(' '))
                return ("The username is required and has no spaces.", 400, 0);
            if (d.Users.Any(u => u.Account == c.Account && u.Id != id && string.Equals(u.Username, user.Username, StringComparison.OrdinalIgnoreCase)))
                return ($"The username {user.Username} is taken.", 409, 0);
            if (password != null && password.Length < 8)
                return ("The password needs at least 8 characters.", 400, 0);
            if (id == 0 && password == null)
                return ("A password is required for a new user.", 400, 0);
            if (password != null)
                user.PasswordHash = Store.HashPassword(password);
            if (id == 0)
            {
                user.Id = d.NewId();
                d.Users.Add(user);
            }
            else
                d.Users[d.Users.FindIndex(u => u.Id == id)] = user;
            return (null, 200, user.Id);
        });
        return error != null ? Fail(error, status) : Json(new { success = true, user_id = savedId });
    }

    /// <summary>Form {password, password_confirmed}: the account administrator's password (id= is not used).</summary>
    internal static async Task<IResult> SaveAdminPassword(Call c)
    {
        if (!c.User.IsAdmin) return Fail("Only the administrator may change this password.", 403);
        var form = await c.Form();
        string password = form.GetValueOrDefault("password"), confirmed = form.GetValueOrDefault("password_confirmed");
        if (string.IsNullOrEmpty(password) || password.Length < 8) return Fail("The password needs at least 8 characters.");
        if (password != confirmed) return Fail("The passwords do not match.");
        c.Store.Write(d => d.Users.First(u => u.Id == c.User.Id).PasswordHash = Store.HashPassword(password));
        return Json(new { success = true, message = "Administrator password updated." });
    }

    // ---- settings, signature, contract template ----

    internal static Task<IResult> GetSettings(Call c) => Task.FromResult(c.Store.Read(d =>
    {
        var acc = d.Accounts.First(a => a.Number == c.Account);
        var admin = d.Users.FirstOrDefault(u => u.Account == c.Account && u.IsAdmin);
        return Json(new
        {
            success = true, error = (string)null,
            data = new
            {
                id = int.TryParse(acc.Number, out var n) ? n : 0, business_name = acc.BusinessName ?? "", email = acc.Email ?? "",
                phone = acc.Phone ?? "", username = admin?.Username ?? "", meta = acc.Meta ?? new(),
            },
        });
    }));

    /// <summary>Form fields of signups_fields.php: business_name, email, phone to the account, the rest to its meta.</summary>
    internal static async Task<IResult> SaveSettings(Call c)
    {
        if (!Auth.MayUse(c.User, "settings")) return Denied("settings");
        var form = await c.Form();
        c.Store.Write(d =>
        {
            var acc = d.Accounts.First(a => a.Number == c.Account);
            foreach (var (key, value) in form)
            {
                switch (key)
                {
                    case "business_name": acc.BusinessName = value.Trim(); break;
                    case "email": acc.Email = value.Trim(); break;
                    case "phone": acc.Phone = value.Trim(); break;
                    case "username": case "user_id": case "id": case "token": break;
                    default: acc.Meta[key] = value; break;
                }
            }
            return 0;
        });
        return Json(new { success = true, message = "Settings saved." });
    }

    /// <summary>Multipart file part "signature": kept as uploads/signatures{account}/user.png.</summary>
    internal static async Task<IResult> SaveOwnerSignature(Call c)
    {
        await c.Form();
        var file = c.File("signature");
        if (file == null || file.Length == 0) return Fail("No signature image was sent.");
        await Files.Keep(c.Store, file, $"signatures{c.Account}", "user");
        return Json(new { success = true, message = "Your signature was saved." });
    }

    /// <summary>Multipart: file part "signature" and text part "rental_id"; sets the rental's client_signature_url.</summary>
    internal static async Task<IResult> SaveRentalSignature(Call c)
    {
        var form = await c.Form();
        int rentalId = Store.Int(form.GetValueOrDefault("rental_id"));
        var file = c.File("signature");
        if (file == null || file.Length == 0) return Fail("No signature image was sent.");
        if (!c.Store.Read(d => d.Rentals.Any(r => r.Id == rentalId && r.Account == c.Account))) return Fail("Rental not found.", 404);
        var path = await Files.Keep(c.Store, file, $"signatures{c.Account}", $"rental_{rentalId}_{Stamp()}");
        c.Store.Write(d => d.Rentals.First(r => r.Id == rentalId && r.Account == c.Account).ClientSignatureUrl = path);
        return Json(new { success = true, message = "The client's signature was saved.", signature_url = path });
    }

    internal static Task<IResult> GetContractTemplate(Call c)
    {
        var html = c.Store.Read(d => d.Accounts.First(a => a.Number == c.Account).ContractTemplate);
        html ??= File.ReadAllText(Path.Combine(c.Store.ShippedDir, "contract_template.html"));
        return Task.FromResult(Html(html));
    }

    /// <summary>Multipart text part "html".</summary>
    internal static async Task<IResult> SaveContractTemplate(Call c)
    {
        var html = (await c.Form()).GetValueOrDefault("html");
        if (string.IsNullOrWhiteSpace(html)) return Fail("The template is empty.");
        c.Store.Write(d => d.Accounts.First(a => a.Number == c.Account).ContractTemplate = html);
        return Json(new { success = true, message = "The contract template was saved." });
    }

    // ---- rentals, transactions, ledger ----

    internal static object RentalJson(Db d, Rental r, Books.Summary s = null)
    {
        var a = d.Assets.FirstOrDefault(x => x.Id == r.AssetId && x.Account == r.Account);
        var cl = d.Clients.FirstOrDefault(x => x.Id == r.ClientId && x.Account == r.Account);
        s ??= Books.Ledger(d, r, DateTime.Now);
        return new
        {
            id = r.Id, asset_id = r.AssetId, client_id = r.ClientId, asset_name = a?.Name ?? "", client_name = cl?.Name ?? "",
            start_datetime = r.StartDatetime, end_datetime = r.EndDatetime, rental_rate = r.RentalRate, rental_type = r.RentalType,
            payment_status = r.PaymentStatus, status = r.Status, asset_photo_url = a?.PhotoUrl ?? "", client_id_image_url = cl?.IdImageUrl ?? "",
            client_email = cl?.Email ?? "", client_phone = cl?.Phone ?? "", client_signature_url = r.ClientSignatureUrl ?? "",
            balance = s.Balance, meta = r.Meta ?? new(),
        };
    }

    internal static Task<IResult> GetRentals(Call c) => Task.FromResult(c.Store.Read(d => List(
        d.Rentals.Where(r => r.Account == c.Account)
                 .Where(r => Matches(c.Q("search"), r.Meta, r.Status, r.PaymentStatus, r.RentalType, r.StartDatetime, r.EndDatetime,
                                     d.Assets.FirstOrDefault(a => a.Id == r.AssetId && a.Account == c.Account)?.Name,
                                     d.Clients.FirstOrDefault(x => x.Id == r.ClientId && x.Account == c.Account)?.Name))
                 .OrderByDescending(r => r.Id).Select(r => RentalJson(d, r)))));

    /// <summary>Form fields of rentals_fields.php.</summary>
    internal static async Task<IResult> SaveRental(Call c)
    {
        if (!Auth.MayUse(c.User, "rentals")) return Denied("rentals");
        var form = await c.Form();
        int id = Store.Int(c.Q("id"));
        var (error, status, savedId) = c.Store.Write(d =>
        {
            var rental = id == 0 ? new Rental { Account = c.Account } : d.Rentals.FirstOrDefault(r => r.Id == id && r.Account == c.Account);
            if (rental == null) return ("Rental not found.", 404, 0);
            rental = Clone(rental);
            foreach (var (key, value) in form)
            {
                switch (key)
                {
                    case "asset_id": rental.AssetId = Store.Int(value); break;
                    case "client_id": rental.ClientId = Store.Int(value); break;
                    case "start_datetime": rental.StartDatetime = value.Trim(); break;
                    case "end_datetime": rental.EndDatetime = value.Trim(); break;
                    case "rental_rate": rental.RentalRate = Store.Num(value); break;
                    case "rental_type": rental.RentalType = value.Trim().ToLowerInvariant(); break;
                    case "payment_status": rental.PaymentStatus = value; break;
                    case "status": rental.Status = value; break;
                    case "client_signature_url": rental.ClientSignatureUrl = value; break;
                    case "id": case "token": case "balance": break;
                    default: rental.Meta[key] = value; break;
                }
            }
            if (!d.Assets.Any(a => a.Id == rental.AssetId && a.Account == c.Account)) return ("Please choose an asset.", 400, 0);
            if (!d.Clients.Any(x => x.Id == rental.ClientId && x.Account == c.Account)) return ("Please choose a client.", 400, 0);
            if (!Books.RentalTypes.Contains(rental.RentalType)) return ("The rental type must be hourly, daily or monthly.", 400, 0);
            var start = Store.Date(rental.StartDatetime);
            var end = Store.Date(rental.EndDatetime);
            if (start == null || end == null) return ("Please enter the start and end date.", 400, 0);
            if (end <= start) return ("The end must be after the start.", 400, 0);
            rental.StartDatetime = Books.Stamp(start.Value);
            rental.EndDatetime = Books.Stamp(end.Value);
            if (id == 0)
            {
                rental.Id = d.NewId();
                d.Rentals.Add(rental);
            }
            else
                d.Rentals[d.Rentals.FindIndex(r => r.Id == id)] = rental;
            return (null, 200, rental.Id);
        });
        return error != null ? Fail(error, status) : Json(new { success = true, rental_id = savedId });
    }

    internal static Task<IResult> GetTransactions(Call c)
    {
        int rentalId = Store.Int(c.Q("rental_id"));
        return Task.FromResult(c.Store.Read(d => List(
            d.Transactions.Where(t => t.Account == c.Account && (rentalId == 0 || t.RentalId == rentalId))
                          .Where(t => Matches(c.Q("search"), t.Meta, t.Type, t.Notes, t.Datetime))
                          .OrderBy(t => Store.Date(t.Datetime) ?? DateTime.MinValue).ThenBy(t => t.Id)
                          .Select(t => new
                          {
                              id = t.Id, rental_id = t.RentalId, datetime = t.Datetime, type = t.Type, amount = t.Amount,
                              notes = t.Notes ?? "", notify = t.Notify ?? "", meta = t.Meta ?? new(),
                          }))));
    }

    /// <summary>Form fields of transactions_fields.php; after a save the rental's payment_status follows its ledger.</summary>
    internal static async Task<IResult> SaveTransaction(Call c)
    {
        if (!Auth.MayUse(c.User, "rentals")) return Denied("rentals");
        var form = await c.Form();
        int id = Store.Int(c.Q("id"));
        var (error, status, savedId, notify) = c.Store.Write(d =>
        {
            var tx = id == 0 ? new Transaction { Account = c.Account, Datetime = Store.Now() } : d.Transactions.FirstOrDefault(t => t.Id == id && t.Account == c.Account);
            if (tx == null) return ("Transaction not found.", 404, 0, (string)null);
            tx = Clone(tx);
            foreach (var (key, value) in form)
            {
                switch (key)
                {
                    case "rental_id": tx.RentalId = Store.Int(value); break;
                    case "datetime": tx.Datetime = value.Trim(); break;
                    case "type": tx.Type = value.Trim().ToLowerInvariant(); break;
                    case "amount": tx.Amount = Store.Num(value); break;
                    case "notes": tx.Notes = value; break;
                    case "notify": tx.Notify = value; break;
                    case "id": case "token": break;
                    default: tx.Meta[key] = value; break;
                }
            }
            var rental = d.Rentals.FirstOrDefault(r => r.Id == tx.RentalId && r.Account == c.Account);
            if (rental == null) return ("Please choose a rental.", 400, 0, null);
            if (!Books.TransactionTypes.Contains(tx.Type)) return ("The type must be payment, adjustment, penalty or refund.", 400, 0, null);
            if (Store.Date(tx.Datetime) is not DateTime when) return ("Please enter the date.", 400, 0, null);
            tx.Datetime = Books.Stamp(when);
            if (tx.Type != "adjustment" && tx.Amount <= 0) return ("The amount must be more than 0.", 400, 0, null);
            if (id == 0)
            {
                tx.Id = d.NewId();
                d.Transactions.Add(tx);
            }
            else
                d.Transactions[d.Transactions.FindIndex(t => t.Id == id)] = tx;
            rental.PaymentStatus = Books.PaymentStatus(Books.Ledger(d, rental, DateTime.Now));
            var email = d.Clients.FirstOrDefault(x => x.Id == rental.ClientId && x.Account == c.Account)?.Email;
            return (null, 200, tx.Id, tx.Notify == "1" || tx.Notify == "true" ? email : null);
        });
        if (error != null) return Fail(error, status);
        if (!string.IsNullOrEmpty(notify))
            Console.WriteLine($"[server] mail to {notify}: transaction {savedId} recorded");
        return Json(new { success = true, transaction_id = savedId });
    }

    /// <summary>{success, error, data: {rentalId, summary: {...}, ledger: [...]}} (camelCase, as RentalLedgerResponse binds).</summary>
    internal static Task<IResult> GetRentalLedger(Call c)
    {
        int rentalId = Store.Int(c.Q("rental_id"));
        return Task.FromResult(c.Store.Read(d =>
        {
            var r = d.Rentals.FirstOrDefault(x => x.Id == rentalId && x.Account == c.Account);
            if (r == null) return Fail("Rental not found.", 404);
            var s = Books.Ledger(d, r, DateTime.Now);
            return Json(new
            {
                success = true, error = (string)null,
                data = new
                {
                    rentalId = r.Id,
                    summary = new
                    {
                        totalInvoice = s.TotalInvoice, totalAdjustments = s.TotalAdjustments, totalPenalties = s.TotalPenalties,
                        totalPaid = s.TotalPaid, totalPeriods = s.TotalPeriods, totalPeriodsFull = s.TotalPeriodsFull,
                        balance = s.Balance, duedate = s.Duedate,
                    },
                    ledger = s.Rows.Select(x => new
                    {
                        period = x.Period, status = x.Status, invoice = x.Invoice, adjustment = x.Adjustment, penalty = x.Penalty,
                        billed = x.Billed, paid = x.Paid, balance = x.Balance, paymentDate = x.PaymentDate, notes = x.Notes,
                    }),
                },
            });
        }));
    }
}
