/*
 * Sends JSON-typed HTTP GET and POST requests through RestSharp, using one lazily created shared
 * instance, and most overloads fill in missing headers or body before delegating. Each call builds
 * a fresh client and request, adds any caller headers and then a JSON Content-Type, executes
 * synchronously and returns the response body as a string. A status other than 200 is logged as an
 * error but its body is still returned, so callers must check the content themselves. An exception
 * inside the try block is logged and becomes null. URLs, request bodies and response bodies all go
 * to the log.
 */
using Components.Extensions;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Net;

namespace Components.Utilities
{
    public class RestAPIUtilities
    {
        private static RestAPIUtilities _default;
        public static RestAPIUtilities Default {
            get {
                if (_default == null) {
                    _default = new RestAPIUtilities();
                }
                return _default;
            }
        }

        public string Get(string url, Dictionary<string, string> headers) {
            Log.Debug("================================================================================");
            Log.Debug("Get URL => " + url);
            try {
                // A new RestClient per call ties the client to this one URL, so nothing is shared
                // between requests.
                var client = new RestClient(url) { Timeout = -1 };
                var request = new RestRequest(Method.GET);

                // Null headers are allowed and mean that only the JSON Content-Type is sent.
                if(headers != null) {
                    foreach (var kv in headers) {
                        request.AddHeader(kv.Key, kv.Value);
                    }
                }
                request.AddHeader("Content-Type", "application/json");

                IRestResponse response = client.Execute(request);

                string result = response.Content;
                // Only exactly 200 counts as success for logging, so a 201 or 204 also goes to the
                // error log, yet the body is returned either way.
                if (response.StatusCode != HttpStatusCode.OK) {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + result);
                } else {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + result);
                }
                return result;
            } catch(Exception ex) {
                Log.Error(ex.Message);
                // Null, not an empty string, signals an exception, which keeps it apart from an
                // empty body returned by a completed request.
                return null;
            }
        }

        public string Get(string url) {
            return Get(url, null);
        }

        public string Post(string url, string requestBodyInJsonFormat, Dictionary<string, string> headers) {
            Log.Debug("================================================================================");
            Log.Debug("Post URL => " + url + " with Request Body => " + requestBodyInJsonFormat);
            try {
                var client = new RestClient(url) { Timeout = -1 };
                var request = new RestRequest(Method.POST);

                if (headers != null) {
                    foreach (var kv in headers) {
                        request.AddHeader(kv.Key, kv.Value);
                    }
                }

                request.AddHeader("Content-Type", "application/json");
                // The body is attached only when NonNullOrEmpty reports true; otherwise the POST
                // goes out with no payload.
                if (requestBodyInJsonFormat.NonNullOrEmpty()) {
                    request.AddJsonBody(requestBodyInJsonFormat);
                }

                IRestResponse response = client.Execute(request);

                string result = response.Content;
                if (response.StatusCode != HttpStatusCode.OK) {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + result);
                } else {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + result);
                }
                return result;
            } catch (Exception ex) {
                Log.Error(ex.Message);
                return null;
            }
        }

        public string Post(string url, string requestBodyInJsonFormat) {
            return Post(url, requestBodyInJsonFormat, null);
        }

        /// <summary>
        /// Sends a POST with no body and no caller headers, for endpoints that take everything in
        /// the query string, as TelegramUtilities.sendText does.
        /// </summary>
        public string Post(string url) {
            Log.Debug("================================================================================");
            Log.Debug("Post URL => " + url);
            try {
                var client = new RestClient(url) { 
                    Timeout = -1 
                };
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");

                IRestResponse response = client.Execute(request);

                string result = response.Content;
                if (response.StatusCode != HttpStatusCode.OK) {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + result);
                } else {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + result);
                }
                return result;
            } catch(Exception ex) {
                Log.Error(ex.Message);
                return null;
            }
        }

        public string Post(string url, Dictionary<string, object> requesetBody, Dictionary<string, string> headers) {
            Log.Debug("================================================================================");
            // The dictionary is serialized before the try block, so if FromObjectToJsonString
            // throws, the exception reaches the caller instead of becoming null.
            var jsonBody = AppUtils.Default.FromObjectToJsonString(requesetBody);
            Log.Debug("Post URL => " + url + " with Request Body => " + jsonBody);
            try {
                var client = new RestClient(url) { Timeout = -1 };
                var request = new RestRequest(Method.POST);

                if (headers != null) {
                    foreach (var kv in headers) {
                        request.AddHeader(kv.Key, kv.Value);
                    }
                }

                request.AddHeader("Content-Type", "application/json");
                // The serialized text becomes the raw request body under the application/json
                // type, unlike the string overload, which uses AddJsonBody.
                request.AddParameter("application/json", jsonBody, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);

                string result = response.Content;
                if (response.StatusCode != HttpStatusCode.OK) {
                    Log.Error("Response Code => " + response.StatusCode + " with Body => " + result);
                } else {
                    Log.Debug("Response Code => " + response.StatusCode + " with Body => " + result);
                }
                return result;
            } catch (Exception ex) {
                Log.Error(ex.Message);
                return null;
            }
        }

        public string Post(string url, Dictionary<string, object> requesetBody) {
            return Post(url, requesetBody, null);
        }
    }
}
