/*
 * Shapes a chat-completion reply for JSON deserialization. A response carries a list of Choice
 * items, each wrapping a Message with a role and content, plus token Usage counts. OllamaResponse
 * reuses Message from here, and the ToString overrides give readable log output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DeepSeekTranslationProvider2022.Model
{
    public class DeepSeekResponse
    {
        public string Id { get; set; }
        public string Object { get; set; }
        public long Created { get; set; }
        public string Model { get; set; }
        public List<Choice> Choices { get; set; }
        public Usage Usage { get; set; }
        public string SystemFingerprint { get; set; }

        public override string ToString()
        {
            // A null Choices list prints as empty instead of making string.Join throw.
            return $"DeepSeekResponse(Id={Id}, Object={Object}, Created={Created}, Model={Model}, Choices={string.Join(", ", Choices ?? new List<Choice>())}, Usage={Usage}, SystemFingerprint={SystemFingerprint})";
        }
    }

    public class Choice
    {
        public int Index { get; set; }
        public Message Message { get; set; }
        public override string ToString()
        {
            return $"Choice(Index={Index}, Message={Message})";
        }
    }

    public class Message
    {
        public string Role { get; set; }
        public string Content { get; set; }   
    }

    public class Usage
    {
        public int PromptTokens { get; set; }
        public int CompletionTokens { get; set; }
        public int TotalTokens { get; set; }
    }
}
