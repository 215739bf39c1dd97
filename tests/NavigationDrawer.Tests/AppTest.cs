using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android.Host;
using Device;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using NavigationDrawer.DB;
using Server;

namespace NavigationDrawer.Tests
{
    /// <summary>
    /// One backend replacement for the whole run, on a free loopback port that the app is pointed at.
    /// </summary>
    static class TestBackend
    {
        static WebApplication server;
        static string url;

        public static Store Store => Backend.Store;

        /// <summary>Each request's path and body, oldest first, as the app sent them.</summary>
        public static readonly List<(string Path, string Body)> Requests = new List<(string Path, string Body)>();

        /// <summary>Routes (e.g. "Inspections/AddUnitPicture") answered 503 with no body, as by an unreachable backend.</summary>
        public static readonly HashSet<string> Unavailable = new HashSet<string>();

        public static void Up()
        {
            if (server != null)
            {
                return;
            }
            if (url == null)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Environment.SetEnvironmentVariable("API_BASE_ADDRESS", url + "/Services/");
            }
            server = Backend.Create(new[] { "--urls", url });
            server.Use(async (context, next) =>
            {
                context.Request.EnableBuffering();
                string body = await new StreamReader(context.Request.Body, leaveOpen: true).ReadToEndAsync();
                context.Request.Body.Position = 0;
                lock (Requests)
                {
                    Requests.Add((context.Request.Path.Value, body));
                }
                if (Unavailable.Contains(context.Request.Path.Value.Replace("/Services/", "")))
                {
                    context.Response.StatusCode = 503;
                    return;
                }
                await next();
            });
            server.StartAsync().GetAwaiter().GetResult();
        }

        /// <summary>Stops the server; the next Up starts a fresh one at the same address.</summary>
        public static void Down()
        {
            server?.StopAsync().GetAwaiter().GetResult();
            server = null;
        }
    }

    /// <summary>
    /// Starts the app on the device stand-in with its own $HOME, against the backend replacement.
    /// </summary>
    public abstract class AppTest : AppHome
    {
        protected Phone Phone;
        protected readonly ZalsanixItemDatabase Db;

        protected AppTest()
        {
            TestBackend.Up();
            TestBackend.Unavailable.Clear();
            Phone = new Phone();
            Db = new ZalsanixItemDatabase();
        }

        /// <summary>Runs the device commands in order and returns the screen after the last.</summary>
        protected string Do(params string[] commands)
        {
            foreach (string command in commands)
            {
                Phone.Execute(command);
            }
            return Phone.Screen();
        }

        protected string LogIn(string user, string password)
        {
            return Do("type etUser " + user, "type etPass " + password, "tap btnLogin");
        }

        /// <summary>Closes the app and opens it again, as a person would.</summary>
        protected void Reopen()
        {
            Phone.Dispose();
            Phone = new Phone();
        }

        public override void Dispose()
        {
            Phone.Dispose();
            TestBackend.Up();
            base.Dispose();
        }
    }
}
