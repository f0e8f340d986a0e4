// Stand-in for the Dark Sky API server (shut down): on 127.0.0.1, GET /forecast/{key}/{lat},{lon}?lang=..&units=..
// answers the forecast it was given (Dark Sky's JSON, us units) for that place, converted when units=si.
// It does not translate summaries and takes any key.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

public class DarkSkyServer : IDisposable
{
    public string url;
    public string last;
    string forecast;
    HttpListener listener = new HttpListener();

    public DarkSkyServer(string forecast)
    {
        this.forecast = forecast;
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string host = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        url = host + "forecast/";
        listener.Prefixes.Add(host);
        listener.Start();
        Task.Run(Serve);
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            last = context.Request.RawUrl;
            try
            {
                byte[] answer = Encoding.UTF8.GetBytes(Answer(context.Request));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(answer);
            }
            catch (Exception)
            {
                context.Response.StatusCode = 400;
            }
            context.Response.Close();
        }
    }

    string Answer(HttpListenerRequest request)
    {
        string[] path = request.Url.AbsolutePath.Split('/');
        if (path.Length != 4 || path[1] != "forecast")
            throw new ArgumentException(request.RawUrl);
        string[] place = path[3].Split(',');
        // Unlike Dark Sky, which forecast for the place asked, every place gets the same forecast,
        // with only latitude and longitude swapped in.
        JsonNode json = JsonNode.Parse(forecast);
        json["latitude"] = double.Parse(place[0]);
        json["longitude"] = double.Parse(place[1]);
        // Dark Sky also took auto, ca and uk2; here any value but si gives us units.
        string units = request.QueryString["units"] == "si" ? "si" : "us";
        json["flags"]["units"] = units;
        if (units == "si")
            ToSi(json);
        return json.ToJsonString();
    }

    // °F->°C, mph->m/s, miles->km, in/h->mm/h, in->cm; "...Time" fields are times
    static void ToSi(JsonNode node)
    {
        if (node is JsonArray array)
            foreach (JsonNode n in array)
                ToSi(n);
        if (node is not JsonObject o)
            return;
        foreach (KeyValuePair<string, JsonNode> p in o.ToList())
        {
            string name = p.Key;
            if (p.Value is not JsonValue || name.EndsWith("Time"))
                ToSi(p.Value);
            else if (name.StartsWith("temperature") || name.StartsWith("apparentTemperature") || name == "dewPoint")
                o[name] = (p.Value.GetValue<double>() - 32) * 5 / 9;
            else if (name == "windSpeed" || name == "windGust")
                o[name] = p.Value.GetValue<double>() * 0.44704;
            else if (name == "visibility" || name == "nearestStormDistance")
                o[name] = p.Value.GetValue<double>() * 1.609344;
            else if (name.StartsWith("precipIntensity"))
                o[name] = p.Value.GetValue<double>() * 25.4;
            else if (name == "precipAccumulation")
                o[name] = p.Value.GetValue<double>() * 2.54;
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
