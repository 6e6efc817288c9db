/*
 * Base for loading steps that can fail. UserOperator runs a step that returns an error text, or an
 * empty string on success. On failure it shows a confirm box and yields each frame until the user
 * answers. Retry runs the step again; the other choice stores the error in Result and ends.
 */
using System;
using System.Collections;
using MileTro;
using Swift;

public abstract class ProcessUniter 
{
    public string Result { get; protected set; }

    protected IEnumerator UserOperator(Func<string> onAct)
    {
        while (true)
        {
            string res = onAct();
            if (!string.IsNullOrEmpty(res))
            {
                bool tryAgain = false;
                bool userOper = false;
                MessageBox.Confirm(res, () =>
                {
                    tryAgain = true;
                    userOper = true;
                }, () =>
                {
                    userOper = true;
                });
                while (!userOper)
                {
                    yield return null;
                }
                if (tryAgain)
                {
                    continue;
                }
                this.Result = res;
            }
            break;
        }
        yield return null;
    }
}
