/*
 * The reply shape of a chat endpoint that returns a single Message directly, with the creation
 * time as a DateTime. DeepSeekResponse instead wraps messages in a Choices list.
 */
using System;

namespace DeepSeekTranslationProvider2022.Model
{
    public class OllamaResponse
    {
        public string Id { get; set; }
        public string Object { get; set; }
        public DateTime Created_At { get; set; }
        public string Model { get; set; }
        public Message Message { get; set; }

        public override string ToString()
        {
            return $"OllamaResponse(Id={Id}, Object={Object}, Created_At={Created_At}, Model={Model}, Message={Message})";
        }
    }
}
