/*
 * Holds the recipient, subject, body text and attachment list of one mail message, all set once by
 * the constructor.
 */
using UnityEngine;
using calrivio;

public class SendMailContext
{
    public string send_to;
    public string subject;
    public string msgBody;
    public string[] attachments;

    public SendMailContext(string to, string subj, string body, string[] attaches)
    {
        send_to = to;
        subject = subj;
        msgBody= body;
        attachments = attaches;
    }
}
