/*
 * Sends POST requests to the configured server node and returns the model's reply text, retrying
 * network failures with exponential backoff. Test and Translate share one loop. CreateRequest
 * builds the body and the shared static HttpClient sends it. A success goes to a response parser,
 * while a failure status goes to a handler that always throws. The parsers accept either a
 * choices-array reply or a top-level message reply and pass its content through
 * ExtractAfterThinkTag. Endpoint, key, model, temperature, retry count and delays all come from
 * the DeepSeekServerNode given to the constructor.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DeepSeekTranslationProvider2022.Model;

namespace DeepSeekTranslationProvider2022.Processer
{
    public class DeepSeekClient
    {
        private static readonly NLog.Logger logger = Log.GetLogger("DeepSeekClient");
        /// <summary>
        /// One HttpClient is shared by every instance, so the bearer token is added to each
        /// HttpRequestMessage rather than to the client's default headers.
        /// </summary>
        private  static readonly HttpClient httpClient = new HttpClient();
        private DeepSeekServerNode _serverNode;

        public DeepSeekClient(DeepSeekServerNode serverNode)
        {
            _serverNode = serverNode;
        }

        /// <summary>
        /// Connectivity check that uses the same retry loop as Translate, but never sends
        /// response_format and returns the reply with its line breaks intact.
        /// </summary>
        public async Task<string> Test(string userQuestion, string systemPrompt, IProgress<int> progress)
        {
            int retry = 1;

            // Each pass returns, throws, or waits and retries, and the last allowed attempt throws
            // instead of waiting. So the null at the end is reached only when MaxRetries is below
            // 1. With MaxRetries 3 there are up to three attempts and two waits.
            while (retry <= _serverNode.MaxRetries)
            {
                try
                {
                    using (var request = CreateRequest(_serverNode.APIEndpoint, _serverNode.APIKey, _serverNode.ModelName, userQuestion, systemPrompt, _serverNode.Temperature, false))
                    {
                        // Reading the buffered StringContent for the debug log leaves it readable,
                        // so SendAsync still sends the full body.
                        string requsetContent = await request.Content.ReadAsStringAsync();
                        logger.Debug("API 请求: " + requsetContent);
                        var response = await httpClient.SendAsync(request);

                        if (response.IsSuccessStatusCode)
                        {
                            progress?.Report(100);
                            return await ProcessSuccessResponseForTest(response);
                        }

                        // HandleErrorResponseForTest always throws. Its HttpRequestException for
                        // non-4xx statuses is caught by the clause below and retried, while the
                        // ApplicationException for 4xx reaches the general catch and ends the
                        // call.
                        return await HandleErrorResponseForTest(response);
                    }
                }
                catch (TaskCanceledException)
                {
                    // Cancellation, including an HttpClient timeout, which surfaces as
                    // TaskCanceledException, is rethrown without a retry.
                    logger.Warn("请求已取消");
                    throw;
                }
                catch (HttpRequestException httpEx) when (retry <= _serverNode.MaxRetries)
                {
                    // On the final attempt a new exception carrying the retry count replaces the
                    // original. It leaves the method, because a throw inside a catch block is not
                    // handled by the sibling clauses.
                    if (retry == _serverNode.MaxRetries)
                    {
                        logger.Warn($"[重试 {retry}/{_serverNode.MaxRetries}] 网络错误: {httpEx.Message}");
                        throw new HttpRequestException($"API 请求失败，已重试 {_serverNode.MaxRetries} 次，网络错误: {httpEx.Message}");
                    }

                    logger.Warn($"[重试 {retry}/{_serverNode.MaxRetries}] 网络错误: {httpEx.Message}");
                    await WaitForRetry(retry);
                }
                catch (Exception e)
                {
                    logger.Error($"意外错误: {e}");
                    throw;
                }
                retry++;
            }
            return null;
        }

        /// <summary>
        /// Returns the reply as one cleaned line; jsonFormat adds response_format json_object to
        /// the body. Errors split as in Test: 4xx statuses and unexpected exceptions end the call,
        /// and other failure statuses and network errors are retried.
        /// </summary>
        public async Task<string> Translate(string userQuestion, string systemPrompt, bool jsonFormat, IProgress<int> progress = null)
        {
            int retry = 1;

            while (retry <= _serverNode.MaxRetries)
            {
                try
                {
                    using (var request = CreateRequest(_serverNode.APIEndpoint, _serverNode.APIKey, _serverNode.ModelName, userQuestion, systemPrompt, _serverNode.Temperature, jsonFormat))
                    {
                        string requsetContent = await request.Content.ReadAsStringAsync();
                        logger.Debug("API 请求: " + requsetContent);
                        var response = await httpClient.SendAsync(request);

                        if (response.IsSuccessStatusCode)
                        {
                            progress?.Report(100);
                            return await ProcessSuccessResponse(response);
                        }

                        return await HandleErrorResponse(response);
                    }
                }
                catch (TaskCanceledException)
                {
                    logger.Warn("请求已取消");
                    throw;
                }
                catch (HttpRequestException httpEx) when (retry <= _serverNode.MaxRetries)
                {
                    if (retry == _serverNode.MaxRetries)
                    {
                        logger.Warn($"[重试 {retry}/{_serverNode.MaxRetries}] 网络错误: {httpEx.Message}");
                        throw new HttpRequestException($"API 请求失败，已重试 {_serverNode.MaxRetries} 次，网络错误: {httpEx.Message}");
                    }

                    logger.Warn($"[重试 {retry}/{_serverNode.MaxRetries}] 网络错误: {httpEx.Message}");
                    await WaitForRetry(retry);
                }
                catch (Exception e)
                {
                    logger.Error($"意外错误: {e}");
                    throw;
                }
                retry++;
            }

            return null;
        }

        /// <summary>
        /// Builds a POST whose body holds a system message followed by a user message, the
        /// temperature and stream=false. The two anonymous shapes differ only in response_format,
        /// which is chosen by jsonFormat. The caller disposes the returned message through its
        /// using block.
        /// </summary>
        private HttpRequestMessage CreateRequest(string apiUrl, string apiKey, string model, string userQuestion, string systemPrompt, decimal temperature, bool jsonFormat)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, apiUrl);
            request.Headers.Add("Authorization", $"Bearer {apiKey}");

            var deepSeekRequestJson = new
            {
                model = model,
                messages = new[] { new { role = "system", content = systemPrompt }, new { role = "user", content = userQuestion } },
                temperature = temperature,
                response_format = new { type = "json_object" },
                stream = false
            };

            var otherRequestJson = new
            {
                model = model,
                messages = new[] { new { role = "system", content = systemPrompt }, new { role = "user", content = userQuestion } },
                temperature = temperature,
                stream = false
            };

            string jsonContent;
            if (jsonFormat)
            {
                jsonContent = JsonConvert.SerializeObject(deepSeekRequestJson);
            }
            else
            {
                jsonContent = JsonConvert.SerializeObject(otherRequestJson);
            }


            request.Content = new StringContent(jsonContent, System.Text.Encoding.UTF8, "application/json");

            return request;
        }

        /// <summary>
        /// Tries choices[0].message.content first, then a top-level message.content, and returns
        /// null if neither holds content. A body that is not JSON, or an empty Choices collection
        /// whose [0] index throws, is logged and rethrown as InvalidDataException with the raw
        /// body.
        /// </summary>
        private async Task<string> ProcessSuccessResponse(HttpResponseMessage response)
        {
            var responseContent = await response.Content.ReadAsStringAsync();
            logger.Debug("API 响应: " + responseContent);
            try
            {
                var result = JsonConvert.DeserializeObject<DeepSeekResponse>(responseContent);

                if (result != null && result.Choices?[0]?.Message?.Content != null)
                {
                    var translation = ExtractAfterThinkTag(result?.Choices?[0]?.Message?.Content);
                    // Real CR/LF characters and the two-character sequences backslash-n and
                    // backslash-r all become spaces. Here this happens after think-tag extraction,
                    // but in the fallback branch below it happens before.
                    translation = translation.Replace("\n", " ").Replace("\r", " ").Replace("\\n", " ").Replace("\\r", " ");
                    return translation;
                }

                var ollamaResult = JsonConvert.DeserializeObject<OllamaResponse>(responseContent);

                if (ollamaResult != null && ollamaResult.Message?.Content != null)
                {
                    var translation = ollamaResult?.Message?.Content;
                    translation = translation.Replace("\n", " ").Replace("\r", " ").Replace("\\n", " ").Replace("\\r", " ");
                    // Line breaks are already spaces here, so the TrimStart in
                    // ExtractAfterThinkTag only strips leading spaces after the tag.
                    return ExtractAfterThinkTag(translation);
                }
            }
            catch (Exception e)
            {
                logger.Error($"无法解析 API 响应: {responseContent}, {e.Message}");
                throw new InvalidDataException($"无法解析 API 响应: {responseContent}, {e.Message}");
            }
            return null;
        }

        private async Task<string> HandleErrorResponse(HttpResponseMessage response)
        {
            var errorContent = await response.Content.ReadAsStringAsync();
            logger.Error($"API 错误 ({(int)response.StatusCode}): {errorContent}");

            // A 4xx status raises ApplicationException, which the retry loop does not retry; any
            // other failure status raises HttpRequestException, which the loop retries.
            if ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500)
            {
                throw new ApplicationException($"API 请求失败: {response.StatusCode}");
            }

            throw new HttpRequestException($"API 请求失败: {response.StatusCode}");
        }

        /// <summary>
        /// Same parsing as ProcessSuccessResponse, but line breaks are kept.
        /// </summary>
        private async Task<string> ProcessSuccessResponseForTest(HttpResponseMessage response)
        {
            var responseContent = await response.Content.ReadAsStringAsync();
            logger.Debug("API 响应: " + responseContent);
            try
            {
                var result = JsonConvert.DeserializeObject<DeepSeekResponse>(responseContent);

                if (result != null && result.Choices?[0]?.Message?.Content != null)
                {
                    return ExtractAfterThinkTag(result?.Choices?[0]?.Message?.Content);
                }

                var ollamaResult = JsonConvert.DeserializeObject<OllamaResponse>(responseContent);

                if (ollamaResult != null && ollamaResult.Message?.Content != null)
                {
                    return ExtractAfterThinkTag(ollamaResult?.Message?.Content);
                }
            }
            catch (Exception e)
            {
                logger.Error($"无法解析 API 响应: {responseContent}, {e.Message}");
                throw new InvalidDataException($"无法解析 API 响应: {responseContent}, {e.Message}");
            }
            return null;
        }

        private async Task<string> HandleErrorResponseForTest(HttpResponseMessage response)
        {
            var errorContent = await response.Content.ReadAsStringAsync();
            logger.Error($"API 错误 ({(int)response.StatusCode}): {errorContent}");

            if ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500)
            {
                throw new ApplicationException($"API 请求失败: {response.StatusCode}");
            }

            throw new HttpRequestException($"API 请求失败: {response.StatusCode}");
        }

        private async Task WaitForRetry(int retryCount)
        {
            int delay = CalculateDelay(retryCount, _serverNode.BaseDelayMs, _serverNode.MaxDelayMs);
            logger.Warn($"[重试 {retryCount}/{_serverNode.MaxRetries}] {delay}ms 后重试...");
            await Task.Delay(delay);
        }

        /// <summary>
        /// Doubles the base delay per attempt and caps it. With baseDelay 500 and maxDelay 3000,
        /// attempts 1, 2 and 3 give 1000, 2000 and min(4000, 3000) = 3000 ms.
        /// </summary>
        private static int CalculateDelay(int retryCount, int baseDelay, int maxDelay)
        {
            return Math.Min((int)(baseDelay * Math.Pow(2, retryCount)), maxDelay);
        }

        /// <summary>
        /// 提取 &lt;/think&gt;、&amp;lt;/think&amp;gt; 或 &amp;#60;/think&amp;#62; 之后的内容
        /// </summary>
        /// <param name="content">原始字符串</param>
        /// <returns>提取的新内容，如果没找到则返回原始字符串</returns>
        public static string ExtractAfterThinkTag(string content)
        {
            string[] tags = new string[]
            {
            "</think>",          // 标准 XML 闭合标签
            "&lt;/think&gt;",    // HTML 转义形式
            "&#60;/think&#62;"   // 数字实体编码
            };

            // The lowest index among the three spellings wins, so only text after the first
            // closing tag of any form is kept and later tags stay in the result.
            int earliestIndex = -1;
            string matchedTag = null;

            // 1. 找到最先出现的标签位置
            foreach (string tag in tags)
            {
                // content must be non-null here; both parsers above check it before calling.
                int index = content.IndexOf(tag, StringComparison.Ordinal);
                if (index != -1 && (earliestIndex == -1 || index < earliestIndex))
                {
                    earliestIndex = index;
                    matchedTag = tag;
                }
            }

            // 2. 如果未找到任何标签，返回原始字符串
            if (earliestIndex == -1)
            {
                return content;
            }

            // 3. 计算提取位置并返回结果
            int startIndex = earliestIndex + matchedTag.Length;
            // For "<think>plan</think>" followed by two line feeds and "Hello", the tag sits at 11
            // and startIndex is 19, so the trimmed result is "Hello". A tag at the very end yields
            // an empty string.
            return startIndex < content.Length ? content.Substring(startIndex).TrimStart('\r', '\n', ' ') : string.Empty;
        }
    }
  
}
