/*
 * Drives a WebForms site over HTTP the way a browser would, for tests. Send fetches a page and
 * follows redirects by hand, then ReadForm rebuilds the form state (fields, plus the postback
 * targets found in script calls) from the new HTML. Set edits that state. Click and PostBack copy
 * it into a body for Post, which resolves the form's action against the last Url and goes back
 * through Send. Every request shares one cookie container, so a session outlives redirects and
 * posts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace QLTB.Tests.Site
{
	/// <summary>
	/// A browser for WebForms pages over HTTP: keeps cookies, follows redirects, keeps the fields of the
	/// last page's form (__VIEWSTATE, __EVENTVALIDATION, __VIEWSTATEGENERATOR and the inputs) and posts them
	/// back with a button or an __EVENTTARGET. Controls are named by ID or by the end of their UniqueID.
	/// </summary>
	public class WebClient
	{
		/// <summary>
		/// Shared by every request, so cookies set by any response, redirects included, go out on
		/// the next one.
		/// </summary>
		readonly CookieContainer cookies = new CookieContainer();
		readonly Uri baseUri;
		/// <summary>
		/// A list, not a dictionary, so a name may appear more than once. It is replaced on every
		/// page load, so values Set before a navigation are lost.
		/// </summary>
		List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		/// <summary>
		/// First arguments of __doPostBack and WebForm_PostBackOptions calls on the last page;
		/// PostBack searches these as well as the field names.
		/// </summary>
		HashSet<string> targets = new HashSet<string>();

		public WebClient()
		{
			// QLTB_URL overrides the site address; relative paths given to Get are resolved
			// against it.
			baseUri = new Uri(Environment.GetEnvironmentVariable("QLTB_URL") ?? "http://127.0.0.1:8080");
		}

		/// <summary>The last page's address (after redirects), status and text.</summary>
		public Uri Url { get; private set; }
		public int Status { get; private set; }
		public string Html { get; private set; }

		/// <summary>Opens a path such as "/MINONOR_/_default.aspx".</summary>
		public string Get(string path)
		{
			return Send(new Uri(baseUri, path), null);
		}

		/// <summary>Sets a field of the form (text box, hidden field, drop-down value); null removes it (unticks a check box).</summary>
		public void Set(string id, string value)
		{
			// Searches every name attribute on the page, buttons included, not only the current
			// fields. Find throws unless exactly one name matches, e.g. "txtMaPhong" matching
			// "x$txtMaPhong".
			string name = Find(id, Regex.Matches(Html, "\\sname=\"([^\"]+)\"").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)));
			// Drops every entry of that name first, so a new value replaces the old one instead of
			// being posted alongside it.
			fields.RemoveAll(f => f.Key == name);
			if (value != null)
				fields.Add(new KeyValuePair<string, string>(name, value));
		}

		/// <summary>The current value of a form field.</summary>
		public string Value(string id)
		{
			// Only the current fields are searched, so an unticked check box, absent from them,
			// makes Find throw.
			string name = Find(id, fields.Select(f => f.Key));
			return fields.Where(f => f.Key == name).Select(f => f.Value).FirstOrDefault();
		}

		/// <summary>The inner HTML of the element whose id is (or ends with "_" and) the given ID, or null.</summary>
		public string Text(string id)
		{
			// The id must be exact or follow an underscore. The lazy body stops at the first
			// closing tag with the same element name.
			Match m = Regex.Match(Html, "<(\\w+)[^>]*\\sid=\"(?:[^\"]*_)?" + Regex.Escape(id) + "\"[^>]*>(.*?)</\\1>", RegexOptions.Singleline);
			return m.Success ? m.Groups[2].Value : null;
		}

		/// <summary>Clicks a submit button, an image button or a link that posts back (LinkButton).</summary>
		public string Click(string id)
		{
			MatchCollection buttons = Regex.Matches(Html, "<input[^>]*type=\"(submit|image|button)\"[^>]*>", RegexOptions.IgnoreCase);
			var inputs = buttons.Cast<Match>().Select(m => new { Name = Attr(m.Value, "name"), Type = m.Groups[1].Value.ToLowerInvariant(), Value = Attr(m.Value, "value") })
				.Where(b => b.Name != null).ToList();
			// No input button matches, so the id is treated as a postback target such as a
			// LinkButton, with an empty argument.
			if (inputs.Any(b => Matches(b.Name, id)))
			{
				string name = Find(id, inputs.Select(b => b.Name));
				var button = inputs.First(b => b.Name == name);
				// A copy, so the clicked button's entry is added only to this post and never to
				// the stored form state.
				var post = new List<KeyValuePair<string, string>>(fields);
				if (button.Type == "image")
				{
					// An image button is posted as its click coordinates under name.x and name.y
					// rather than as name=value.
					post.Add(new KeyValuePair<string, string>(button.Name + ".x", "1"));
					post.Add(new KeyValuePair<string, string>(button.Name + ".y", "1"));
				}
				else
					post.Add(new KeyValuePair<string, string>(button.Name, button.Value ?? ""));
				return Post(post);
			}
			return PostBack(id, "");
		}

		/// <summary>Posts back with __EVENTTARGET (a control's UniqueID, or its end) and __EVENTARGUMENT, e.g. a pager page.</summary>
		public string PostBack(string target, string argument)
		{
			string name = Find(target, targets.Concat(fields.Select(f => f.Key)));
			// ReadForm also collects the hidden __EVENTTARGET and __EVENTARGUMENT inputs, so they
			// are removed here to send exactly one of each.
			var post = fields.Where(f => f.Key != "__EVENTTARGET" && f.Key != "__EVENTARGUMENT").ToList();
			post.Add(new KeyValuePair<string, string>("__EVENTTARGET", name));
			post.Add(new KeyValuePair<string, string>("__EVENTARGUMENT", argument));
			return Post(post);
		}

		string Post(List<KeyValuePair<string, string>> post)
		{
			Match form = Regex.Match(Html, "<form[^>]*>", RegexOptions.IgnoreCase);
			// A missing or empty action posts back to the current Url; a relative one is resolved
			// against it.
			string action = form.Success ? Attr(form.Value, "action") : null;
			string body = string.Join("&", post.Select(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value)));
			return Send(string.IsNullOrEmpty(action) ? Url : new Uri(Url, action), body);
		}

		string Send(Uri uri, string body)
		{
			// At most 10 requests per call; a chain of redirects any longer ends in the exception
			// below.
			for (int hop = 0; hop < 10; hop++)
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
				request.CookieContainer = cookies;
				// Redirects are followed in the loop so that each hop is counted and a POST body
				// is dropped after the first one.
				request.AllowAutoRedirect = false;
				request.Timeout = 120000;
				if (body != null)
				{
					request.Method = "POST";
					request.ContentType = "application/x-www-form-urlencoded";
					byte[] bytes = Encoding.UTF8.GetBytes(body);
					using (Stream stream = request.GetRequestStream())
						stream.Write(bytes, 0, bytes.Length);
				}
				HttpWebResponse response;
				try { response = (HttpWebResponse)request.GetResponse(); }
				catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
				using (response)
				{
					Status = (int)response.StatusCode;
					string location = response.Headers["Location"];
					if (Status >= 300 && Status < 400 && location != null)
					{
						uri = new Uri(uri, location);
						// A redirected POST continues as a GET.
						body = null;
						continue;
					}
					using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
						Html = reader.ReadToEnd();
				}
				// Set only on a final, non-redirect response, so Url is the page Html came from
				// and the base that Post resolves actions against.
				Url = uri;
				ReadForm();
				return Html;
			}
			throw new InvalidOperationException("too many redirects from " + uri);
		}

		void ReadForm()
		{
			fields = new List<KeyValuePair<string, string>>();
			foreach (Match input in Regex.Matches(Html, "<input[^>]*>", RegexOptions.IgnoreCase))
			{
				string name = Attr(input.Value, "name"), type = (Attr(input.Value, "type") ?? "text").ToLowerInvariant();
				// Buttons are left out here; Click adds only the one that was clicked.
				if (name == null || type == "submit" || type == "image" || type == "button" || type == "file")
					continue;
				// Unticked check boxes and radio buttons are not posted.
				if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(input.Value, "\\schecked", RegexOptions.IgnoreCase))
					continue;
				// A check box without a value attribute posts "on".
				fields.Add(new KeyValuePair<string, string>(name, Attr(input.Value, "value") ?? (type == "checkbox" ? "on" : "")));
			}
			foreach (Match select in Regex.Matches(Html, "<select[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				// The name is read from the opening tag only.
				string name = Attr(select.Value.Substring(0, select.Value.IndexOf('>') + 1), "name");
				MatchCollection options = Regex.Matches(select.Groups[1].Value, "<option[^>]*>", RegexOptions.IgnoreCase);
				// Falls back to the first option when none is marked selected, the same as a
				// single-choice list in a browser.
				Match chosen = options.Cast<Match>().FirstOrDefault(o => Regex.IsMatch(o.Value, "\\sselected", RegexOptions.IgnoreCase))
					?? options.Cast<Match>().FirstOrDefault();
				if (name != null && chosen != null)
					fields.Add(new KeyValuePair<string, string>(name, Attr(chosen.Value, "value") ?? ""));
			}
			foreach (Match area in Regex.Matches(Html, "<textarea[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string name = Attr(area.Value.Substring(0, area.Value.IndexOf('>') + 1), "name");
				if (name != null)
					fields.Add(new KeyValuePair<string, string>(name, WebUtility.HtmlDecode(area.Groups[1].Value).TrimStart('\r', '\n')));
			}
			// The quote before the target may be raw, HTML-encoded or backslash-escaped. The
			// capture stops at the next quote, ampersand or backslash, so
			// __doPostBack(&#39;a$grid&#39;,...) yields "a$grid".
			targets = new HashSet<string>(Regex.Matches(Html, "(?:__doPostBack\\(|WebForm_PostBackOptions\\()(?:&#39;|'|\\\\'|&quot;|\")([^'\"&\\\\]+)")
				.Cast<Match>().Select(m => m.Groups[1].Value));
		}

		static string Attr(string tag, string name)
		{
			// Only double-quoted attributes preceded by whitespace are found; the value is
			// HTML-decoded.
			Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
			return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
		}

		static bool Matches(string name, string id)
		{
			// A UniqueID matches by its whole text or by its last $-separated segments, compared
			// ordinally.
			return name == id || name.EndsWith("$" + id, StringComparison.Ordinal);
		}

		static string Find(string id, IEnumerable<string> names)
		{
			// Distinct lets one name found several times count once. Two different names ending in
			// the same id, or none, throw with the list of candidates.
			List<string> found = names.Where(n => Matches(n, id)).Distinct().ToList();
			if (found.Count != 1)
				throw new ArgumentException(string.Format("{0} controls named {1} on the page: {2}", found.Count, id, string.Join(", ", found)));
			return found[0];
		}
	}
}
