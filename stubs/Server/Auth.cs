// The stand-in for the app's PHP backend: sign-in, sign-up with its confirmation link, password
// reset, Google sign-in (google_auth.php) and the stand-in for Google's own auth/token/userinfo.
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using static MiriVel.Server.Router;

namespace MiriVel.Server;

internal static class Auth
{
    /// <summary>The areas of the app; login's allowed_access lists those a user may open.</summary>
    internal static readonly string[] Areas = { "rentals", "assets", "clients", "mapview", "reports", "settings", "tasks", "reservations", "users" };

    internal static List<string> AllowedAccess(User u) =>
        u.IsAdmin ? Areas.ToList() : Areas.Where(a => u.Meta.TryGetValue(a, out var v) && (v == "1" || v == "true")).ToList();

    internal static bool MayUse(User u, string area) => u.IsAdmin || AllowedAccess(u).Contains(area);

    /// <summary>Opens a session for the user and gives login.php's reply.</summary>
    private static Dictionary<string, object> OpenSession(Db d, User u)
    {
        var token = Store.RandomToken();
        d.Sessions.RemoveAll(s => Store.Date(s.Created) < DateTime.Now.AddDays(-30));
        d.Sessions.Add(new Session { Token = token, Account = u.Account, UserId = u.Id, Created = Store.Now() });
        return new Dictionary<string, object>
        {
            ["token"] = token,
            ["username"] = u.Username,
            ["account_number"] = u.Account,
            ["is_admin"] = u.IsAdmin ? "1" : "",
            ["email"] = u.Email ?? "",
            ["allowed_access"] = AllowedAccess(u),
        };
    }

    /// <summary>POST JSON {account, username, password}, or {token: Google code, account_number, email} (auto-login).</summary>
    internal static async Task<IResult> Login(Call c)
    {
        var body = await c.Body();
        string password = body.GetValueOrDefault("password");
        string code = body.GetValueOrDefault("token");
        if (password == null && !string.IsNullOrEmpty(code))
            return GoogleCodeLogin(c, Uri.UnescapeDataString(code), body.GetValueOrDefault("account_number"), body.GetValueOrDefault("email"));

        string account = body.GetValueOrDefault("account")?.Trim();
        string username = body.GetValueOrDefault("username")?.Trim();
        if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            return Json(new { error = "Account, username and password are required." }, 400);

        var (acc, user) = c.Store.Read(d =>
        {
            var a = d.Accounts.FirstOrDefault(x => x.Number == account);
            var u = d.Users.FirstOrDefault(x => x.Account == account && string.Equals(x.Username, username, StringComparison.OrdinalIgnoreCase));
            return (a, u);
        });
        if (acc == null || user == null || !Store.CheckPassword(password, user.PasswordHash))
            return Json(new { error = "Invalid account number, username or password." }, 401);
        if (!acc.Confirmed)
            return Json(new { error = "This account is not confirmed yet. Please open the link in the confirmation email." }, 403);
        if (user.Status != "active")
            return Json(new { error = "This user is not active." }, 401);
        return Json(c.Store.Write(d => OpenSession(d, user)));
    }

    private static IResult GoogleCodeLogin(Call c, string code, string account, string email)
    {
        var reply = c.Store.Write(d =>
        {
            var grant = d.GoogleGrants.FirstOrDefault(g => g.Code == code);
            if (grant == null || (!string.IsNullOrEmpty(email) && !string.Equals(email, grant.Email, StringComparison.OrdinalIgnoreCase)))
                return (401, (object)new { error = "The Google sign-in is no longer valid. Please sign in again." });
            var acc = d.Accounts.FirstOrDefault(a => a.Number == account);
            var user = d.Users.FirstOrDefault(u => u.Account == account && string.Equals(u.Email, grant.Email, StringComparison.OrdinalIgnoreCase));
            if (acc == null || user == null)
                return (401, new { error = "No user of this account uses this Google email." });
            if (!acc.Confirmed)
                return (403, new { error = "This account is not confirmed yet." });
            if (user.Status != "active")
                return (401, new { error = "This user is not active." });
            return (200, OpenSession(d, user));
        });
        return Json(reply.Item2, reply.Item1);
    }

    private static string NextAccountNumber(Db d) =>
        (d.Accounts.Select(a => int.TryParse(a.Number, out var n) ? n : 0).DefaultIfEmpty(1000).Max() + 1).ToString(CultureInfo.InvariantCulture);

    /// <summary>Prints the confirmation link on the console, as the backend would mail it.</summary>
    private static void SendConfirmation(Call c, Account acc)
    {
        var link = $"{c.Origin}/api/confirm.php?code={acc.ConfirmCode}";
        c.Store.RememberConfirmationLink(acc.Email, link);
        Console.WriteLine($"[server] confirmation link for account {acc.Number} ({acc.Email}): {link}");
    }

    private static Account AccountOfEmail(Db d, string email) =>
        d.Accounts.FirstOrDefault(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));

    private static (Account, User) NewAccount(Db d, string fullname, string email, string phone, string username, string password, string language)
    {
        var acc = new Account
        {
            Number = NextAccountNumber(d), Confirmed = false, ConfirmCode = Store.RandomToken(16), Credits = 0,
            BusinessName = fullname, Email = email, Phone = phone ?? "", Language = language ?? "en", Created = Store.Now(),
        };
        var user = new User
        {
            Id = d.NewId(), Account = acc.Number, Username = username, Email = email, FullName = fullname, Phone = phone ?? "",
            IsAdmin = true, Status = "active", PasswordHash = Store.HashPassword(password),
        };
        d.Accounts.Add(acc);
        d.Users.Add(user);
        return (acc, user);
    }

    /// <summary>POST JSON {fullname, email, phone, username, password, language}: 200 {status: ok|exists}, 409 when confirmed already.</summary>
    internal static async Task<IResult> Signup(Call c)
    {
        var b = await c.Body();
        string fullname = b.GetValueOrDefault("fullname")?.Trim(), email = b.GetValueOrDefault("email")?.Trim(),
               phone = b.GetValueOrDefault("phone")?.Trim(), username = b.GetValueOrDefault("username")?.Trim(),
               password = b.GetValueOrDefault("password");
        if (string.IsNullOrEmpty(fullname) || fullname.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length < 2)
            return Fail("Please enter your first and last name.");
        if (string.IsNullOrEmpty(phone) || !Regex.IsMatch(phone, @"^\+?\d{10,15}$"))
            return Fail("Please enter a valid phone number.");
        if (string.IsNullOrEmpty(username) || username.Length < 8 || username.Contains(' '))
            return Fail("The username needs at least 8 characters and no spaces.");
        if (string.IsNullOrEmpty(password) || password.Length < 8 || !Regex.IsMatch(password, "[A-Za-z]") || !Regex.IsMatch(password, @"\d"))
            return Fail("The password needs at least 8 characters with a letter and a digit.");
        if (string.IsNullOrEmpty(email) || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            return Fail("Please enter a valid email address.");

        var (status, acc) = c.Store.Write(d =>
        {
            var existing = AccountOfEmail(d, email);
            if (existing != null)
                return (existing.Confirmed ? "confirmed" : "exists", existing);
            return ("ok", NewAccount(d, fullname, email, phone, username, password, b.GetValueOrDefault("language")).Item1);
        });
        if (status == "confirmed")
            return Json(new { error = "This email is already registered and confirmed. Please log in." }, 409);
        SendConfirmation(c, acc);
        return Json(new { status, account_number = acc.Number });
    }

    /// <summary>GET confirm.php?code=...: the link printed at sign-up; marks the account confirmed.</summary>
    internal static Task<IResult> Confirm(Call c)
    {
        var code = c.Q("code");
        var acc = c.Store.Write(d =>
        {
            var a = string.IsNullOrEmpty(code) ? null : d.Accounts.FirstOrDefault(x => x.ConfirmCode == code);
            if (a != null) a.Confirmed = true;
            return a;
        });
        if (acc == null)
            return Task.FromResult(Html(Page("Confirmation", "<p>This confirmation link is not valid.</p>"), 404));
        Console.WriteLine($"[server] account {acc.Number} confirmed");
        return Task.FromResult(Html(Page("Account confirmed", $"<p>Account {H(acc.Number)} is confirmed. You can now log in with account number {H(acc.Number)}.</p>")));
    }

    /// <summary>POST JSON {email}: prints the confirmation link again.</summary>
    internal static async Task<IResult> ResendConfirmation(Call c)
    {
        var email = (await c.Body()).GetValueOrDefault("email")?.Trim();
        var acc = c.Store.Read(d => AccountOfEmail(d, email ?? ""));
        if (acc == null)
            return Fail("No account uses this email.", 404);
        if (acc.Confirmed)
            return Fail("This email is already confirmed. Please log in.", 409);
        SendConfirmation(c, acc);
        return Json(new { success = true, message = "The confirmation email was sent again." });
    }

    /// <summary>POST JSON {email}: prints a password reset link for each user with that email.</summary>
    internal static async Task<IResult> ForgotPassword(Call c)
    {
        var email = (await c.Body()).GetValueOrDefault("email")?.Trim();
        var users = c.Store.Write(d =>
        {
            var found = d.Users.Where(u => !string.IsNullOrEmpty(email) && string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase)).ToList();
            foreach (var u in found) u.ResetCode = Store.RandomToken(16);
            return found;
        });
        if (users.Count == 0)
            return Fail("No user uses this email address.", 404);
        foreach (var u in users)
            Console.WriteLine($"[server] password reset link for {u.Username} of account {u.Account} ({email}): {c.Origin}/api/reset_password.php?code={u.ResetCode}");
        return Json(new { success = true, message = "A password reset link has been sent to your email." });
    }

    /// <summary>POST form {email, name, avatar, google_id, mode: login|signup, account_number}.</summary>
    internal static async Task<IResult> GoogleAuth(Call c)
    {
        var f = await c.Body();
        string email = f.GetValueOrDefault("email")?.Trim(), name = f.GetValueOrDefault("name")?.Trim(),
               googleId = f.GetValueOrDefault("google_id"), mode = f.GetValueOrDefault("mode"),
               account = f.GetValueOrDefault("account_number")?.Trim();
        if (string.IsNullOrEmpty(email))
            return Json(new { success = false, error = "Google gave no email address.", resend_confirmation = false }, 400);

        if (mode == "signup")
        {
            var (status, acc) = c.Store.Write(d =>
            {
                var existing = AccountOfEmail(d, email);
                if (existing != null)
                    return (existing.Confirmed ? "confirmed" : "exists", existing);
                var username = Regex.Replace(email.Split('@')[0], @"\s", "");
                var (a, u) = NewAccount(d, string.IsNullOrEmpty(name) ? email : name, email, "", username, Store.RandomToken(), "en");
                u.GoogleId = googleId;
                return ("ok", a);
            });
            if (status == "confirmed")
                return Json(new { success = false, error = "This email is already registered. Please log in.", resend_confirmation = false }, 409);
            if (status == "exists")
                return Json(new { success = false, error = "This email is registered but not confirmed yet.", resend_confirmation = true }, 409);
            SendConfirmation(c, acc);
            return Json(new { success = true, account_number = acc.Number, message = "Account created. Please confirm it with the link in the email." });
        }

        var reply = c.Store.Write(d =>
        {
            // The app clears the account number before a Google sign-in (TappedLoginGoogle): then the email finds the user.
            var user = d.Users.FirstOrDefault(u => (string.IsNullOrEmpty(account) || u.Account == account) && string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
            var acc = d.Accounts.FirstOrDefault(a => a.Number == user?.Account);
            if (acc == null || user == null)
                return (401, (object)new { success = false, error = $"No user of account {account} uses {email}.", resend_confirmation = false });
            if (!acc.Confirmed)
                return (403, new { success = false, error = "This account is not confirmed yet.", resend_confirmation = true });
            if (user.Status != "active")
                return (401, new { success = false, error = "This user is not active.", resend_confirmation = false });
            if (!string.IsNullOrEmpty(googleId)) user.GoogleId = googleId;
            var r = OpenSession(d, user);
            r["success"] = true;
            return (200, r);
        });
        return Json(reply.Item2, reply.Item1);
    }

    // ---- Google's sign-in stand-in ----

    /// <summary>GET /o/oauth2/v2/auth?client_id&redirect_uri&...: redirects at once to redirect_uri?code=...
    /// for login_hint, else the identity set by Store.SetGoogleIdentity; with neither, to redirect_uri?error=access_denied.</summary>
    internal static Task<IResult> GoogleSignIn(Call c)
    {
        // Nothing here checks client_id, redirect_uri or response_type. Google itself rejects an
        // unknown client or an unregistered redirect_uri, and asks the user to consent before
        // redirecting.
        var redirect = c.Q("redirect_uri");
        if (string.IsNullOrEmpty(redirect))
            return Task.FromResult(Json(new { error = "invalid_request", error_description = "redirect_uri is required" }, 400));
        var state = string.IsNullOrEmpty(c.Q("state")) ? "" : "&state=" + Uri.EscapeDataString(c.Q("state"));
        var grant = c.Store.Write(d =>
        {
            var email = !string.IsNullOrEmpty(c.Q("login_hint")) ? c.Q("login_hint") : d.GoogleEmail;
            if (email == null) return null;
            var known = d.Users.FirstOrDefault(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
            var g = new GoogleGrant
            {
                Code = Store.RandomToken(), AccessToken = Store.RandomToken(), Email = email,
                Name = d.GoogleName ?? known?.FullName ?? email.Split('@')[0],
                GoogleId = string.Concat(System.Security.Cryptography.SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(email.ToLowerInvariant())).Take(8).Select(x => (x % 10).ToString())),
                Created = Store.Now(),
            };
            // Grants are kept for 30 days here, while Google's authorization codes expire after a
            // few minutes.
            d.GoogleGrants.RemoveAll(x => Store.Date(x.Created) < DateTime.Now.AddDays(-30));
            d.GoogleGrants.Add(g);
            return g;
        });
        return Task.FromResult(Results.Redirect(redirect + (redirect.Contains('?') ? "&" : "?") + (grant == null ? "error=access_denied" : "code=" + Uri.EscapeDataString(grant.Code)) + state));
    }

    /// <summary>POST /token (form code, client_id, redirect_uri, grant_type).</summary>
    internal static async Task<IResult> GoogleToken(Call c)
    {
        // Only the code is read: client_id, client_secret, redirect_uri and grant_type are
        // ignored, and the grant is not removed, so a code can be exchanged again; Google's token
        // endpoint checks these fields and accepts each code only once.
        var code = (await c.Body()).GetValueOrDefault("code");
        var grant = c.Store.Read(d => d.GoogleGrants.FirstOrDefault(g => g.Code == code));
        if (grant == null)
            return Json(new { error = "invalid_grant", error_description = "Bad or expired code." }, 400);
        // expires_in is a fixed number, but this access token keeps working as long as its grant
        // is stored, unlike a Google access token, which stops working about an hour after it is
        // issued.
        return Json(new { access_token = grant.AccessToken, expires_in = 3599, token_type = "Bearer", scope = "openid email profile" });
    }

    /// <summary>GET /oauth2/v1/userinfo?alt=json&access_token=...</summary>
    internal static Task<IResult> GoogleUserInfo(Call c)
    {
        var token = c.Q("access_token");
        var auth = c.Http.Request.Headers.Authorization.ToString();
        if (string.IsNullOrEmpty(token) && auth.StartsWith("Bearer ")) token = auth[7..];
        var g = c.Store.Read(d => d.GoogleGrants.FirstOrDefault(x => x.AccessToken == token));
        if (g == null)
            return Task.FromResult(Json(new { error = new { code = 401, message = "Invalid Credentials" } }, 401));
        var parts = (g.Name ?? "").Split(' ', 2);
        // verified_email is always true and picture is always empty here, while Google reports the
        // account's actual verification state and its profile photo URL.
        return Task.FromResult(Json(new
        {
            id = g.GoogleId, email = g.Email, verified_email = true, name = g.Name,
            given_name = parts[0], family_name = parts.Length > 1 ? parts[1] : "", picture = "",
        }));
    }
}
