using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using garriren.BCF_REST_API.API.ProjectServices;
using garriren.BCF_REST_API.API.ProjectServices.BCF_Services;
using garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Comment;
using garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Document;
using garriren.BCF_REST_API.API.ProjectServices.BCF_Services.Viewpoint;
using garriren.BCF_REST_API.BCFServer;
using garriren.BCF_REST_API.Properties;
using garriren.BCF_REST_API.REST;
using Newtonsoft.Json;
using Stubs.Bcf;
using Xunit;
using Data = garriren.BCF_API.v1.Project_Services;

namespace Tests
{
  // The library keeps its sign-ins in user settings that all its tests share.
  [CollectionDefinition("BCF settings", DisableParallelization = true)]
  public class BcfSettingsCollection { }

  /// <summary>
  /// xUnit runs the classes of one collection one after another, so no two tests write
  /// Settings.Default at the same time.
  /// </summary>
  [Collection("BCF settings")]
  public class BcfApiTests : IDisposable
  {
    /// <summary>
    /// Each instance, and so each test, gets its own port and its own server.
    /// </summary>
    readonly string m_url = "http://localhost:" + Servers.FreePort() + "/bcf";
    readonly BcfServer m_server;

    public BcfApiTests()
    {
      m_server = new BcfServer(m_url);
      m_server.Start();
      // Cleared after the server starts and before any test code runs, so LoadAPIFromSettings and
      // new OAuth2 objects can only find entries the running test stored.
      Settings.Default.UpgradeRequired = false;
      Settings.Default.SavedAPIs = "";
      Settings.Default.SavedOAuth2 = "";
    }

    public void Dispose()
    {
      m_server.Dispose();
    }

    /// <summary>
    /// A sign-in the server issued before, stored the way the library stores it, loaded by server
    /// URL the way the library loads it.
    /// </summary>
    OAuth2 StoredSignIn(string token = null)
    {
      // "N" writes the GUID as 32 hex digits without dashes; each call makes a client id and
      // refresh token that no other sign-in shares.
      var clientId = Guid.NewGuid().ToString("N");
      var refreshToken = Guid.NewGuid().ToString("N");
      // Registers the pair and refresh token with the server, so a later RefreshTokens on this
      // sign-in can succeed.
      m_server.AddSignIn(clientId, "secret", refreshToken);
      // A null token leaves the sign-in without an access token until it is refreshed; the retry
      // test passes "stale" for a token the server does not accept.
      var stored = JsonConvert.SerializeObject(new { _ServerURL = m_url, _ClientIdentifier = clientId, _ClientSecret = "secret", _Token = token, _RefreshToken = refreshToken });
      // Replaces the whole list with this one entry, which is why
      // TheGivenOrTheLatestStoredClientPairIsKept keeps the earlier list before calling again.
      Settings.Default.SavedOAuth2 = JsonConvert.SerializeObject(new List<string> { stored });

      // No pair is given here, so the returned object holds the entry just stored, found by
      // setting ServerURL.
      return new OAuth2 { ServerURL = m_url };
    }

    OAuth2 SignedIn()
    {
      var oauth = StoredSignIn();
      // Swaps the missing token for one the server issues against the stored refresh token.
      oauth.RefreshTokens();
      return oauth;
    }

    Data.project_GET NewProject(OAuth2 oauth, string name = "Office")
    {
      return project_POST.Get(oauth, new Data.project_POST { name = name }, out _);
    }

    [Fact]
    public void StartupChecksTheVersionRegistersAndSavesOnEveryChange()
    {
      var api = new API(m_url);
      // Startup gets a client pair for the server but saves nothing yet, so the static load by URL
      // still returns null.
      api.Startup();

      Assert.NotNull(api.AppClientID);
      Assert.NotNull(api.AppClientSecret);
      Assert.Null(API.LoadAPIFromSettings(m_url));

      // Assigning the secret to itself is enough to save, because every property change saves.
      api.AppClientSecret = api.AppClientSecret;
      Assert.Equal(api.AppClientID, API.LoadAPIFromSettings(m_url).AppClientID);

      // Any server version but the supported one makes Startup throw NotImplementedException.
      m_server.VersionId = "2.0";
      Assert.Throws<NotImplementedException>(() => new API(m_url).Startup());
    }

    [Fact]
    public void StartupWithAGivenClientPairChecksTheVersionAndSavesOnEveryChange()
    {
      var api = new API(m_url, "given-id", "given-secret");
      // A given pair still goes through the version check and fails on "2.0".
      m_server.VersionId = "2.0";
      Assert.Throws<NotImplementedException>(() => api.Startup("state"));

      m_server.VersionId = "1.0";
      api.Startup("state");
      Assert.Equal("given-id", api.AppClientID);
      Assert.Equal("given-secret", api.AppClientSecret);

      // The changed secret is in the settings at once, without a call to Save.
      api.AppClientSecret = "new-secret";
      Assert.Equal("new-secret", API.LoadAPIFromSettings(m_url).AppClientSecret);
    }

    [Fact]
    public void TheGivenOrTheLatestStoredClientPairIsKept()
    {
      var earlier = StoredSignIn();
      var earlierEntries = JsonConvert.DeserializeObject<List<string>>(Settings.Default.SavedOAuth2);
      // This call replaced the list; the next statement puts the earlier entry back in front,
      // giving two entries for one URL.
      StoredSignIn();
      // A later registration for the same server is stored after the earlier one.
      Settings.Default.SavedOAuth2 = JsonConvert.SerializeObject(earlierEntries.Concat(JsonConvert.DeserializeObject<List<string>>(Settings.Default.SavedOAuth2)));
      // Loading by URL takes the last matching entry, the one stored second.
      var latest = new OAuth2 { ServerURL = m_url }.ClientIdentifier;
      Assert.NotEqual(earlier.ClientIdentifier, latest);

      // The one-argument constructor loads the same latest pair, while a pair passed in wins over
      // any stored one.
      Assert.Equal(latest, new OAuth2(m_url).ClientIdentifier);
      Assert.Equal("given-id", new OAuth2(m_url, "given-id", "given-secret").ClientIdentifier);
    }

    [Fact]
    public void SavedServersRoundTripWithTheirSignIn()
    {
      var oauth = SignedIn();
      // This URL ends in '/', yet the test expects the saved server to be found by m_url, which
      // has none.
      var api = new API { OAuth2Information = oauth, ServerURL = m_url + "/" };
      // Nothing is saved for this URL yet, so the instance keeps the OAuth2 object it was given
      // instead of replacing it.
      api.LoadAPIFromSettings();
      Assert.Same(oauth, api.OAuth2Information);
      // Saves the server together with its sign-in, so the load by URL brings back client id,
      // token and refresh token.
      api.Save();

      var loaded = API.LoadAPIFromSettings(m_url);
      Assert.Equal(oauth.ClientIdentifier, loaded.AppClientID);
      Assert.Equal(oauth.Token, loaded.OAuth2Information.Token);
      Assert.Equal(oauth.RefreshToken, loaded.OAuth2Information.RefreshToken);
      var reloaded = new API(m_url);
      reloaded.LoadAPIFromSettings();
      Assert.Equal(oauth.Token, reloaded.OAuth2Information.Token);
      // The saved server is listed under the URL without the trailing '/'.
      Assert.Contains(API.LoadAPIsFromSettings(), a => a.ServerURL == m_url);

      // OAuth2 stores itself on each change and loads by server URL.
      Assert.Equal(oauth.Token, new OAuth2 { ServerURL = m_url }.Token);
    }

    [Fact]
    public void RefreshTokensReplacesTheStoredTokens()
    {
      var oauth = StoredSignIn();
      var refreshToken = oauth.RefreshToken;

      oauth.RefreshTokens();

      Assert.NotNull(oauth.Token);
      // A refresh gives a new refresh token as well as a token, and the sign-in keeps the new one.
      Assert.NotEqual(refreshToken, oauth.RefreshToken);
    }

    [Fact]
    public void RequestAnsweredUnauthorizedRefreshesOnceAndRetries()
    {
      var oauth = StoredSignIn("stale");

      // The stale token is refused; the client refreshes once, retries and reports no error, and
      // the sign-in now holds the refreshed token.
      Assert.NotNull(projects_GET.Get(oauth, out var error));
      Assert.Null(error);
      Assert.NotEqual("stale", oauth.Token);

      // A body read from a stream is sent again on the retry.
      var body = new MemoryStream(Encoding.UTF8.GetBytes("{\"name\": \"Office\"}"));
      // The body is a stream that the first attempt has already read, so the retry has to send it
      // again for the posted project to come back with its name.
      var post = new Perform_POST(m_url + "/1.0/projects", body, StoredSignIn("stale"), "application/json", null);
      Assert.Equal("Office", JsonConvert.DeserializeObject<Data.project_GET>(post.ResponseString()).name);
    }

    [Fact]
    public void SignInListenerSurvivesAFailingAnswerAndStopsAfterTheCode()
    {
      var prefix = "http://localhost:" + Servers.FreePort() + "/RetrieveCode/";
      // The handler throws when the URL has no code=, the way a failed state check does during
      // sign-in.
      var listener = new WebServer(new[] { prefix }, request =>
      {
        if (!request.RawUrl.Contains("code="))
          throw new System.Security.SecurityException("The state is different than the one sent with the request.");
        return new WebServer.ResponseObject { ResponseMessage = "granted", StopServer = true };
      });
      listener.Run();

      // The exception yields an empty answer body but does not stop the listener, which is still
      // running afterwards.
      Assert.Equal("", Answer(prefix + "?state=other"));
      Assert.True(listener.IsRunning);
      // The answer with a code returns the handler's message, and StopServer asks the listener to
      // stop after it.
      Assert.Equal("granted", Answer(prefix + "?code=abc&state=s"));
    }

    // Each on its own connection, as a browser's redirects may come.
    static string Answer(string url)
    {
      var request = (HttpWebRequest)WebRequest.Create(url);
      // Without keep-alive each call opens a new connection, so the listener has to accept more
      // than one.
      request.KeepAlive = false;
      using (var response = request.GetResponse())
      using (var reader = new StreamReader(response.GetResponseStream()))
        return reader.ReadToEnd();
    }

    [Fact]
    public void Projects()
    {
      var oauth = SignedIn();
      // The API overloads of the request classes take server and sign-in from this object.
      var api = new API { OAuth2Information = oauth };
      api.ServerURL = m_url;

      var project = project_POST.Get(api, new Data.project_POST { name = "Office" });
      Assert.Equal("Office", project.name);
      Assert.Equal(project.project_id, Assert.Single(projects_GET.Get(oauth)).project_id);

      // With a null eTag the GET returns the project and its current eTag.
      Assert.Equal("Office", project_GET.Get(oauth, project.project_id, out var error, null, out var eTag).name);
      Assert.NotNull(eTag);
      // Sending that eTag back for an unchanged project gives a null project, no error and the
      // same eTag: the not-modified case.
      Assert.Null(project_GET.Get(oauth, project.project_id, out error, eTag, out var unchanged));
      Assert.Null(error);
      Assert.Equal(eTag, unchanged);

      Assert.Equal("Office 2", project_PUT.Get(api, project.project_id, new Data.project_PUT { name = "Office 2" }).name);
      // After the PUT the old eTag no longer matches, so the project comes back with a new eTag.
      Assert.NotNull(project_GET.Get(oauth, project.project_id, out error, eTag, out var changed));
      Assert.NotEqual(eTag, changed);

      var extensions = new Data.extensions_PUT { topic_type = new List<string> { "Clash", "Issue" } };
      Assert.Equal(new[] { "Clash", "Issue" }, extensions_PUT.Put(oauth, project, extensions).topic_type);
      Assert.Equal(new[] { "Clash", "Issue" }, extensions_GET.Get(oauth, project).topic_type);
    }

    [Fact]
    public void TopicsWithPagingSortingAndFilter()
    {
      var oauth = SignedIn();
      var project = NewProject(oauth);
      foreach (var title in new[] { "B", "A", "C" })
        Assert.Equal(title, topic_POST.Get(oauth, project, new Data.BCF_Services.topic_POST { title = title }).title);

      // With no paging, sorting or filter the topics come back in the order they were posted.
      Assert.Equal(new[] { "B", "A", "C" }, topics_GET.Get(oauth, project).Select(t => t.title));
      // In title order A, B, C the numbers 2 and 2 leave only C; the 0 and 0 below apply no
      // paging.
      Assert.Equal(new[] { "C" }, topics_GET.Get(oauth, project, 2, 2, "title", null, out _).Select(t => t.title));
      // A leading '-' turns the title order around.
      Assert.Equal(new[] { "C", "B", "A" }, topics_GET.Get(oauth, project, 0, 0, "-title", null, out _).Select(t => t.title));
      // The filter is an OData-style expression that only topic B satisfies.
      var b = Assert.Single(topics_GET.Get(oauth, project, 0, 0, null, "title eq 'B'", out _));

      topic_DELETE.Get(oauth, project, b, out var error);
      // This call reports success as an empty string, not as null.
      Assert.Equal("", error);
      Assert.Equal(new[] { "A", "C" }, topics_GET.Get(oauth, project, 0, 0, "title", null, out _).Select(t => t.title));
    }

    [Fact]
    public void Comments()
    {
      var oauth = SignedIn();
      var project = NewProject(oauth);
      var topic = topic_POST.Get(oauth, project, new Data.BCF_Services.topic_POST { title = "Door" });

      var comment = comment_POST.Get(oauth, project, topic, new Data.BCF_Services.Comment.comment_POST { status = "Open", comment = "Too narrow" });
      Assert.Equal(topic.guid, comment.topic_guid);
      // The comment is listed under its topic with the text it was posted with.
      Assert.Equal("Too narrow", Assert.Single(comments_GET.Get(oauth, project, topic)).comment);

      // After the delete the topic has no comments left.
      comment_DELETE.Get(oauth, project, topic, comment, out var error);
      Assert.Empty(comments_GET.Get(oauth, project, topic));
    }

    [Fact]
    public void ViewpointsWithSnapshots()
    {
      var oauth = SignedIn();
      var project = NewProject(oauth);
      var topic = topic_POST.Get(oauth, project, new Data.BCF_Services.topic_POST { title = "Door" });
      var image = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };

      var viewpoint = viewpoint_POST.Get(oauth, project, topic, new Data.BCF_Services.Viewpoint.viewpoint_POST());
      snapshot_PUT.Get(oauth, project, topic, viewpoint, image, "png", out var error);
      Assert.Null(error);

      var listed = Assert.Single(viewpoints_GET.Get(oauth, project, topic));
      Assert.Equal(viewpoint.guid, listed.guid);
      // The snapshot is fetched by the listed viewpoint alone and has to equal the uploaded bytes
      // exactly.
      Assert.Equal(image, snapshot_GET.Get(oauth, listed));

      snapshot_PUT.Get(oauth, project, topic, viewpoint, image, "gif", out error);
      // Any type but png, jpg or bmp is refused with this message instead of an exception.
      Assert.Equal("Invalid image type given, only png, jpg and bmp supported.", error);
    }

    [Fact]
    public void Documents()
    {
      var oauth = SignedIn();
      var project = NewProject(oauth);

      // Posting returns a list, here with just the uploaded file under the name it was given.
      var posted = Assert.Single(document_POST.Get(oauth, project, new MemoryStream(new byte[] { 1, 2, 3 }), "plan.pdf", out var error));
      Assert.Null(error);
      Assert.Equal("plan.pdf", posted.filename);
      Assert.Equal(posted.guid, Assert.Single(documents_GET.Get(oauth, project)).guid);
    }

    [Fact]
    public void ErrorBodiesBecomeErrorMessages()
    {
      var oauth = SignedIn();

      // The server's error body becomes the error text, and the result is null.
      Assert.Null(project_GET.Get(oauth, "no-such-project", out var error));
      Assert.Equal("Project no-such-project not found.", error);

      // With no project id the URL is the project list, which is neither a project nor an error.
      NewProject(oauth);
      Assert.Null(project_GET.Get(oauth, null, out error));
      Assert.StartsWith("Response was not an BCF REST API error message", error);

      // Posting requests report the same error text for an unknown project.
      Assert.Null(topic_POST.Get(oauth, new Data.project_GET { project_id = "no-such-project" }, new Data.BCF_Services.topic_POST { title = "x" }, out error));
      Assert.Equal("Project no-such-project not found.", error);
    }
  }
}
