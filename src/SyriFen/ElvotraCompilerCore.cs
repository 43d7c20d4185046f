using System;
using System.Windows;
using System.Windows.Controls;

namespace SyriFen
{
    class ElvotraCompilerCore : Window2
    {
        private string errorMessage;

        private string text;
        private string lastText;
        private byte[] program;

        private int inputpc = 0; // input cursore

        private int maxlenght = 926;
        private struct labtab
        {
            public string s;
            public int addres;
        }

        private labtab[] tab = new labtab[300];

        public int module1 = 0;
        public int module2 = 0;

        private int error = 0; // error counter

        private int pc = 0;
        private int endlinecount = 0;

        private int tab_index = 0;

        private int send_pc = 0;
        private int testpc = 0;

        public ElvotraCompilerCore(string code, int module1 = 0, int module2 = 0)
        {
            this.text = code;
            this.module1 = module1;
            this.module2 = module2;
            this.errorMessage = "";
            this.program = new byte[8000];
        }

        public string ErrorMessage
        {
            get { return this.errorMessage; }
        }

        public byte[] BinaryProgram
        {
            get { return this.program; }
        }

        public int ErrorCount
        {
            get { return this.error; }
        }

        public int LineCount
        {
            get { return this.endlinecount; }
        }

        public int PC
        {
            get { return this.pc; }
        }

        public bool Compile()
        {
            int a = 0;
           
            if (text.Length > 0 && text[text.Length - 1] != '\r')
                text += "\rend";
            else
                text += "end";
            inputpc = 0;
            pc = 0;
            for (int i = 0; i < program.Length; i++)
                program[i] = 0;
            if (firstview(text) == true)
            {
                a = pc;
                if (secondview(text) == true)
                {
                    if (a != pc)
                    {
                        endlinecount++;
                        errorMessage = errorMessage + "program counter error.\n";
                        return false;
                    }
                    else if (pc > 500)
                    {
                        endlinecount++;
                        errorMessage = errorMessage + "program is too long.\n";
                        return false;
                    }
                    else
                        return true;
                }
            }
            return false;
        }

        private static int getint(string s)
        {
            if (isnum(s)) { int num = Convert.ToInt32(s); return num; }
            else if (string.Compare(s, "yek", true) == 0) return 1;
            else if (string.Compare(s, "do", true) == 0) return 2;
            else if (string.Compare(s, "up", true) == 0) return 1;
            else if (string.Compare(s, "down", true) == 0) return 2;
            else if (string.Compare(s, "stop", true) == 0) return 0;
            else if (string.Compare(s, "cw", true) == 0) return 1;
            else if (string.Compare(s, "ccw", true) == 0) return 2;
            else if (string.Compare(s, "right", true) == 0) return 1;
            else if (string.Compare(s, "left", true) == 0) return 2;
            else if (string.Compare(s, "on", true) == 0) return 1;
            else if (string.Compare(s, "off", true) == 0) return 0;
            else if (string.Compare(s, "yellow", true) == 0) return 0;
            else if (string.Compare(s, "green", true) == 0) return 1;
            else if (string.Compare(s, "red", true) == 0) return 2;
            else if (string.Compare(s, "forward", true) == 0) return 0;
            else if (string.Compare(s, "backward", true) == 0) return 1;
            else if (string.Compare(s, "turnright", true) == 0) return 2;
            else if (string.Compare(s, "turnleft", true) == 0) return 3;
            else if (string.Compare(s, "in", true) == 0) return 0;
            else if (string.Compare(s, "out", true) == 0) return 1;
            else if (string.Compare(s, "analog", true) == 0) return 2;
            else if (string.Compare(s, "touch", true) == 0) return 0;
            else if (string.Compare(s, "line2", true) == 0) return 1;
            else if (string.Compare(s, "line4", true) == 0) return 2;
            else if (string.Compare(s, "photo", true) == 0) return 3;
            else if (string.Compare(s, "pulse", true) == 0) return 12;
            else if (s == "==") return 2;
            else if (s == "!=") return 3;
            else if (s == "<>") return 3;
            else if (s == "<") return 1;
            else if (s == "<=") return 5;
            else if (s == "=<") return 5;
            else if (s == ">") return 0;
            else if (s == ">=") return 4;
            else if (s == "=>") return 4;
            else if (s == "+") return 185;
            else if (s == "-") return 186;
            else if (s == "/") return 199;
            else if (s == "*") return 198;
            else if (s == "&") return 187;
            else if (s == "|") return 188;
            else if (s == "^") return 190;
            else if (s == "++") return 194;
            else if (s == "--") return 200;
            else return 0;
        }

        private void errormessage(string ctoken, string ccommand, string messagein, int param)
        {
            error++;
            if (ctoken == " ")
            {
                endlinecount++;
                errorMessage = errorMessage + messagein + "\r\n";
            }
            else
            {
                string a;
                if (ctoken == "endln")
                {
                    endlinecount++;
                    a = string.Format("error line:{0}  param={1} command={2}", endlinecount, param, ccommand);

                    errorMessage = errorMessage + a + "  " + messagein + "\r\n";
                }
                else
                {
                    do
                    {
                        a = nexttoken(text, ref inputpc);
                    } while (tokentype(a) != 'e' && tokentype(a) != 'x');
                    endlinecount++;
                    a = string.Format("error line:{0}  param={1} command={2}", endlinecount, param, ccommand);

                    errorMessage = errorMessage + a + "  " + messagein + "\r\n";
                }
            }
        }

        private static char tokentype(string s)
        {
            if (string.Compare(s, "elvotra", true) == 0) return 'c'; //for moving elvotra on line 
            else if (string.Compare(s, "waitmin", true) == 0) return 'c';
            else if (string.Compare(s, "waitsecond", true) == 0) return 'c';
            else if (string.Compare(s, "ifinput", true) == 0) return 'c';
            else if (string.Compare(s, "if", true) == 0) return 'c'; //check any condition
            else if (string.Compare(s, "if7line", true) == 0) return 'c';
            else if (string.Compare(s, "7line", true) == 0) return 'c';
            else if (string.Compare(s, "4line", true) == 0) return 'c';
            else if (string.Compare(s, "2line", true) == 0) return 'c';
            else if (string.Compare(s, "4light", true) == 0) return 'c';
            else if (string.Compare(s, "2light", true) == 0) return 'c';
            else if (string.Compare(s, "far", true) == 0) return 'c';
            else if (string.Compare(s, "fire", true) == 0) return 'c';
            else if (string.Compare(s, "if4line", true) == 0) return 'c';
            else if (string.Compare(s, "ifline", true) == 0) return 'c';
            else if (string.Compare(s, "if4light", true) == 0) return 'c';
            else if (string.Compare(s, "iflight", true) == 0) return 'c';
            else if (string.Compare(s, "iftouch", true) == 0) return 'c'; //check if touch is on 
            else if (string.Compare(s, "ifclap", true) == 0) return 'c'; //check if any clap is on 
            else if (string.Compare(s, "iffar", true) == 0) return 'c';
            else if (string.Compare(s, "iffire", true) == 0) return 'c';
            else if (string.Compare(s, "endif", true) == 0) return 'c'; // end if
            else if (string.Compare(s, "motor", true) == 0) return 'c'; // moving elvotra forward, ...
            else if (string.Compare(s, "emotor", true) == 0) return 'c';
            else if (string.Compare(s, "not", true) == 0) return 'c';
            else if (string.Compare(s, "led", true) == 0) return 'c'; // turn on/off leds
            else if (string.Compare(s, "goto", true) == 0) return 'c'; // goto label_name
            else if (string.Compare(s, "for", true) == 0) return 'c'; // for
            else if (string.Compare(s, "next", true) == 0) return 'c'; // next
            else if (string.Compare(s, "waituntil", true) == 0) return 'c'; // wait untill
            else if (string.Compare(s, "do", true) == 0) return 'c';
            else if (string.Compare(s, "until", true) == 0) return 'c';
            else if (string.Compare(s, "wait", true) == 0) return 'c'; // wait
            else if (string.Compare(s, "then", true) == 0) return 'c'; // then
            else if (string.Compare(s, "else", true) == 0) return 'c'; // else
            else if (string.Compare(s, "end", true) == 0) return 'x'; // end of program
            else if (string.Compare(s, "endln", true) == 0) return 'e'; // end of line
            else if (string.Compare(s, "up", true) == 0) return 'i'; // 1
            else if (string.Compare(s, "down", true) == 0) return 'i'; // 2
            else if (string.Compare(s, "stop", true) == 0) return 'i'; // 0
            else if (string.Compare(s, "cw", true) == 0) return 'i'; // 1
            else if (string.Compare(s, "ccw", true) == 0) return 'i'; // 2
            else if (string.Compare(s, "pulse", true) == 0) return 'i'; // 12
            else if (string.Compare(s, "right", true) == 0) return 'i'; // 1
            else if (string.Compare(s, "left", true) == 0) return 'i'; // 2
            else if (string.Compare(s, "on", true) == 0) return 'i'; // on~1
            else if (string.Compare(s, "off", true) == 0) return 'i'; // of~0
            else if (string.Compare(s, "yellow", true) == 0) return 'i'; // 0
            else if (string.Compare(s, "green", true) == 0) return 'i'; // 1
            else if (string.Compare(s, "red", true) == 0) return 'i'; // 2
            else if (string.Compare(s, "forward", true) == 0) return 'i'; // 0
            else if (string.Compare(s, "backward", true) == 0) return 'i'; // 1
            else if (string.Compare(s, "turnright", true) == 0) return 'i'; // 2
            else if (string.Compare(s, "turnleft", true) == 0) return 'i'; // 3
            else if (string.Compare(s, "yek", true) == 0) return 'i'; // 1
            else if (string.Compare(s, "do", true) == 0) return 'i'; // 2
            else if (string.Compare(s, "+", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "++", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "-", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "--", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "/", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "*", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "^", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "&", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "|", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "!", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "(", true) == 0) return 'o'; // operator
            else if (string.Compare(s, ")", true) == 0) return 'o'; // operator
            else if (string.Compare(s, ":", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "=", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "==", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "!=", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "<>", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "<", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "<=", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "=<", true) == 0) return 'o'; // operator
            else if (string.Compare(s, ">", true) == 0) return 'o'; // operator
            else if (string.Compare(s, ">=", true) == 0) return 'o'; // operator
            else if (string.Compare(s, "=>", true) == 0) return 'o'; // operator
            else if (string.Compare(s, ":=", true) == 0) return 'o'; // operator
            else if (string.Compare(s, ".", true) == 0) return 'o';
            else if (string.Compare(s, "r", true) == 0) return 'r'; // register
            else if (string.Compare(s, "touch", true) == 0) return 'p'; // touch
            else if (string.Compare(s, "line2", true) == 0) return 'p';
            else if (string.Compare(s, "line4", true) == 0) return 'p';
            else if (string.Compare(s, "photo", true) == 0) return 'p';
            else if (isnum(s)) return 'i';
            else return 'u';
        }

        private static bool isnum(string s)
        {
            int k = 0;
            while (k < s.Length && s[k] >= '0' && s[k] <= '9') k++;
            if (k == s.Length) return true;
            else return false;
        }

        private string nexttoken(string text, ref int inputpc)
        {
            int k = 0;

            while (inputpc < text.Length)
            {
                switch (text[inputpc])
                {
                    case '\r':
                        while (inputpc < text.Length && text[inputpc] == '\r') inputpc++;
                        return "endln";
                    case ' ':
                    case '\t':
                        while (inputpc < text.Length && (text[inputpc] == ' ' || text[inputpc] == '\t')) inputpc++;
                        break;
                    case '(':
                    case ')':
                    case ',':
                    case '.':
                    case ';':
                    case ':':
                    case '=':
                    case '<':
                    case '>':
                    case '+':
                    case '-':
                    case '/':
                    case '*':
                    case '^':
                    case '|':
                    case '!':
                    case '&':
                        k = 0;
                        while (inputpc + k < text.Length &&
                            (text[inputpc + k] == '/' ||
                            text[inputpc + k] == '-' ||
                            text[inputpc + k] == '+' ||
                            text[inputpc + k] == '=' ||
                            text[inputpc + k] == '^' ||
                            text[inputpc + k] == '*' ||
                            text[inputpc + k] == ',' ||
                            text[inputpc + k] == '.' ||
                            text[inputpc + k] == ';' ||
                            text[inputpc + k] == ':' ||
                            text[inputpc + k] == '!' ||
                            text[inputpc + k] == '>' ||
                            text[inputpc + k] == '<' ||
                            text[inputpc + k] == '(' ||
                            text[inputpc + k] == ')' ||
                            text[inputpc + k] == '&' ||
                            text[inputpc + k] == '|'
                            ))
                            k++;
                        string z = text.Substring(inputpc, k);
                        inputpc = inputpc + k;
                        return z;

                    default:
                        while (inputpc + k < text.Length &&
                           text[inputpc + k] != '/' &&
                           text[inputpc + k] != '-' &&
                           text[inputpc + k] != '+' &&
                           text[inputpc + k] != '=' &&
                           text[inputpc + k] != '^' &&
                           text[inputpc + k] != '*' &&
                           text[inputpc + k] != ',' &&
                           text[inputpc + k] != '.' &&
                           text[inputpc + k] != ';' &&
                           text[inputpc + k] != ':' &&
                           text[inputpc + k] != '!' &&
                           text[inputpc + k] != '>' &&
                           text[inputpc + k] != '<' &&
                           text[inputpc + k] != '(' &&
                           text[inputpc + k] != ')' &&
                           text[inputpc + k] != '&' &&
                           text[inputpc + k] != ' ' &&
                           text[inputpc + k] != '\r' &&
                           text[inputpc + k] != '|' &&
                           text[inputpc + k] != '\t')
                            k++;
                        string x = text.Substring(inputpc, k);
                        inputpc = inputpc + k;
                        return x;
                }
            }
            return "end";
        }

        private bool firstview(string text)
        {
            int if1, firstfor;
            char[] iftype = new char[1000];
            error = 0;
            pc = 0;
            inputpc = 0;

            if1 = 0;
            firstfor = 0;
            endlinecount = 0;
            tab_index = 0;
            string token = "";
            while ((token = nexttoken(text, ref inputpc)) != "end")
            {

                switch (tokentype(token))
                {
                    case 'c':
                        /* moving elvotra */

                        //***************motor****************************************
                        if (string.Compare(token, "motor", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'o')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc = pc + 4;
                                        }
                                        else
                                            errormessage(token, "motor", "miss Enter", 3);
                                    }
                                }
                                else if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else
                                        errormessage(token, "motor", "miss Enter", 3);
                                }
                                else if (tokentype(token) == 'r')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                pc = pc + 4;
                                            }
                                            else
                                                errormessage(token, "motor", "miss Enter", 3);
                                        }
                                        else
                                            errormessage(token, "motor", "reg.number", 2);
                                    }
                                    else
                                        errormessage(token, "motor", "reg.number", 2);
                                }
                                else
                                    errormessage(token, "motor", "this parametr should be a number or register", 2);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'o')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc += 4;
                                                }
                                                else
                                                    errormessage(token, "motor", "miss Enter", 3);
                                            }
                                        }
                                        else if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                pc += 4;
                                            }
                                            else
                                                errormessage(token, "motor", "miss Enter", 3);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "motor", "miss Enter", 3);
                                                }
                                                else
                                                    errormessage(token, "motor", "reg.number", 2);
                                            }
                                            else
                                                errormessage(token, "motor", "reg.number", 2);
                                        }
                                        else
                                            errormessage(token, "motor", "this parametr should be a number or register", 2);
                                    }
                                    else
                                        errormessage(token, "motor", "reg.number", 1);
                                }
                                else
                                    errormessage(token, "motor", "reg.number", 1);
                            }
                            else
                                errormessage(token, "motor", "this parametr should be a number or register", 1);
                        }
                        /* moving elvotra */

                        /*********emotor********/
                        else if (string.Compare(token, "emotor", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    pc += 4;
                                    endlinecount++;
                                }
                                else
                                    errormessage(token, "emotor", "miss enter", 2);
                            }
                            else
                                errormessage(token, "emotor", "this parametr should be CW/CCW/STOP", 1);
                        }
                        /*******emotor********/

                        /********led**********/
                        else if (string.Compare(token, "led", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 4;
                                        }
                                        else
                                            errormessage(token, "led", "miss enter", 4);
                                    }
                                    else
                                        errormessage(token, "led", "this parametr should be red/yellow/green ", 3);
                                }
                                else
                                    errormessage(token, "led", "this parametr should be left/right ", 2);
                            }
                            else
                                errormessage(token, "led", "this parametr should be on/off ", 1);
                        }
                        /****led*****/

                        /******for*********/
                        else if (string.Compare(token, "for", true) == 0)
                        {
                            firstfor++;
                            token = nexttoken(text, ref inputpc);

                            if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "=")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc = pc + 8;
                                                    pc = pc + 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "for", "miss Enter", 4);
                                            }
                                            else if (tokentype(token) == 'r')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            pc = pc + 4;
                                                            pc = pc + 8;
                                                            endlinecount++;
                                                        }
                                                        else
                                                            errormessage(token, "for", "miss Enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "for", "reg.number", 4);
                                                }
                                                else
                                                    errormessage(token, "for", "reg.number", 4);
                                            }
                                            else
                                                errormessage(token, "for", "this parametr should be a number or register", 4);
                                        }
                                        else
                                            errormessage(token, "for", "miss =", 3);
                                    }
                                    else
                                        errormessage(token, "for", "reg.number", 2);
                                }
                                else
                                    errormessage(token, "for", "reg.number", 2);
                            }
                            else
                                errormessage(token, "for", "this parametr should be a register", 1);
                        }
                        /****for*******/

                        /****** next ********/
                        else if (string.Compare(token, "next", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                firstfor--;
                                if (firstfor < 0)
                                {
                                    errormessage(token, "next", "miss match next", 0);
                                }
                                endlinecount++;
                                pc = pc + 8;
                            }
                            else
                                errormessage(token, "next", "miss enter", 1);
                        }
                        /****** next ********/

                        /****** wait ********/
                        else if (string.Compare(token, "wait", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    pc += 4;
                                    endlinecount++;
                                }
                                else
                                    errormessage(token, "wait", "miss enter", 2);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 4;
                                        }
                                        else
                                            errormessage(token, "wait", "miss enter", 2);
                                    }
                                    else
                                        errormessage(token, "wait", "reg.number", 1);
                                }
                                else
                                    errormessage(token, "wait", "reg.number", 1);
                            }
                            else
                                errormessage(token, "wait", "this parametr should be a number or register", 1);
                        }
                        /****** wait ********/

                        /****** waitmin ********/
                        else if (string.Compare(token, "waitmin", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    pc += 4;
                                    endlinecount++;
                                }
                                else
                                    errormessage(token, "waitmin", "miss enter", 2);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 4;
                                        }
                                        else
                                            errormessage(token, "waitmin", "miss enter", 2);
                                    }
                                    else
                                        errormessage(token, "waitmin", "reg.number", 1);
                                }
                                else
                                    errormessage(token, "waitmin", "reg.number", 1);
                            }
                            else
                                errormessage(token, "waitmin", "this parametr should be a number or register", 1);
                        }
                        /****** waitmin ********/

                        /****** waitsecond ********/
                        else if (string.Compare(token, "waitsecond", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    pc += 4;
                                    endlinecount++;
                                }
                                else
                                    errormessage(token, "waitsecond", "miss enter", 2);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 4;
                                        }
                                        else
                                            errormessage(token, "waitsecond", "miss enter", 2);
                                    }
                                    else
                                        errormessage(token, "waitsecond", "reg.number", 1);
                                }
                                else
                                    errormessage(token, "waitsecond", "reg.number", 1);
                            }
                            else
                                errormessage(token, "waitsecond", "this parametr should be a number or register", 1);
                        }
                        /****** waitsecond ********/

                        /****** goto ********/
                        else if (string.Compare(token, "goto", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'u'
                                || tokentype(token) == 's')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    pc += 4;
                                    endlinecount++;
                                }
                                else
                                    errormessage(token, "goto", "miss Enter", 2);
                            }
                            else
                                errormessage(token, "goto", "this parametr should be a label name", 1);
                        }
                        /****** goto ********/

                        /*********endif********/
                        else if (string.Compare(token, "endif", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                if1--;
                                if (if1 < 0)
                                {
                                    errormessage(token, "endif", "miss match endif", 0);
                                }
                                endlinecount++;
                            }
                            else errormessage(token, "endif", "miss enter", 1);
                        }
                        /*******endif********/

                        /*********else********/
                        else if (string.Compare(token, "else", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                if (if1 < 1)
                                {
                                    errormessage(token, "else", "miss match else", 0);
                                }
                                else
                                {
                                    pc += 4;
                                    endlinecount++;
                                }
                            }
                            else errormessage(token, "else", "miss Enter", 1);
                        }
                        /*******else********/

                        /********elvotra*******/
                        else if (string.Compare(token, "elvotra", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == "=")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 8;
                                        }
                                        else
                                            errormessage(token, "elvotra", "miss enter", 4);
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc += 8;
                                                    pc += 8;
                                                }
                                                else
                                                    errormessage(token, "elvotra", "miss enter", 4);
                                            }
                                            else
                                                errormessage(token, "elvotra", "reg.num", 3);
                                        }
                                        else
                                            errormessage(token, "elvotra", "reg.num", 3);
                                    }
                                    else
                                        errormessage(token, "elvotra", "this parametr should be number or register", 3);
                                }
                                else
                                    errormessage(token, "elvotra", "this parametr should be =", 2);
                            }
                            else
                                errormessage(token, "elvotra", "this parametr should be a number", 1);
                        }
                        /********elvotra*******/

                        /********if*******/
                        else if (string.Compare(token, "if", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "=="
                                            || token == ">"
                                            || token == ">="
                                            || token == "=>"
                                            || token == "<"
                                            || token == "<="
                                            || token == "=<"
                                            || token == "!="
                                            || token == "<>")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'r')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (string.Compare(token, "then", true) == 0)
                                                        {
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'e')
                                                            {
                                                                pc += 8;
                                                                endlinecount++;
                                                            }
                                                            else
                                                                errormessage(token, "if", "miss Enter", 5);
                                                        }
                                                        else
                                                            errormessage(token, "if", "miss \"then\"", 4);
                                                    }
                                                    else errormessage(token, "if", "reg.number", 3);
                                                }
                                                else errormessage(token, "if", "reg.number", 3);
                                            }
                                            else if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (string.Compare(token, "then", true) == 0)
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        pc += 8;
                                                        endlinecount++;
                                                    }
                                                    else
                                                        errormessage(token, "if", "miss Enter", 5);
                                                }
                                                else
                                                    errormessage(token, "if", "miss \"then\"", 4);
                                            }
                                            else
                                                errormessage(token, "if", "this parametr should be a number or register", 3);
                                        }
                                        else
                                            errormessage(token, "if", "unknown operator ", 2);
                                    }
                                    else
                                        errormessage(token, "if", "reg.number", 1);
                                }
                                else
                                    errormessage(token, "if", "reg.number", 1);
                            }
                            else
                                errormessage(token, "if", "this parametr should be a register", 1);
                        }
                        /**************if**************/

                        /**************iftouch****************/
                        else if (string.Compare(token, "iftouch", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                pc += 8;
                                            }
                                            else
                                                errormessage(token, "iftouch", "miss enter", 4);
                                        }
                                        else
                                            errormessage(token, "iftouch", "miss then", 3);
                                    }
                                    else
                                        errormessage(token, "iftouch", "this parametr should be on/off", 2);
                                }
                                else
                                    errormessage(token, "iftouch", "this parametr should be left/right", 1);
                            }
                            else
                                errormessage(token, "iftouch command", "iftouch.", 0);
                        }
                        /**************iftouch****************/

                        /**************ifline****************/
                        else if (string.Compare(token, "ifline", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc += 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "ifline", "miss enter", 5);
                                            }
                                            else
                                                errormessage(token, "ifline", "miss then", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int z = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "ifline", "miss enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "ifline", "miss then", 4);
                                                }
                                                else
                                                    errormessage(token, "ifline", "reg.number", 3);
                                            }
                                            else
                                                errormessage(token, "ifline", "reg.number", 3);
                                        }
                                        else
                                            errormessage(token, "ifline", "this parametr should be a number or register", 3);
                                    }
                                    else
                                        errormessage(token, "ifline", "this parametr should be a operator", 2);
                                }
                                else
                                    errormessage(token, "ifline", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "ifline command", "if7line.", 0);
                        }
                        /**************ifline****************/

                        /**************if7line****************/
                        else if (string.Compare(token, "if7line", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc += 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "if7line", "miss enter", 5);
                                            }
                                            else
                                                errormessage(token, "if7line", "miss then", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int z = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "if7line", "miss enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "if7line", "miss then", 4);
                                                }
                                                else
                                                    errormessage(token, "if7line", "reg.number", 3);
                                            }
                                            else
                                                errormessage(token, "if7line", "reg.number", 3);
                                        }
                                        else
                                            errormessage(token, "if7line", "this parametr should be a number or register", 3);
                                    }
                                    else
                                        errormessage(token, "if7line", "this parametr should be a operator", 2);
                                }
                                else
                                    errormessage(token, "if7line", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "if7line command", "if7line.", 0);
                        }
                        /**************if7line****************/

                        /**************if4line****************/
                        else if (string.Compare(token, "if4line", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc += 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "if4line", "miss enter", 5);
                                            }
                                            else
                                                errormessage(token, "if4line", "miss then", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "if4line", "miss enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "if4line", "miss then", 4);
                                                }
                                                else
                                                    errormessage(token, "if4line", "reg.number", 3);
                                            }
                                            else
                                                errormessage(token, "if4line", "reg.number", 3);
                                        }
                                        else
                                            errormessage(token, "if4line", "this parametr should be a number or register", 3);
                                    }
                                    else
                                        errormessage(token, "if4line", "this parametr should be a operator", 2);
                                }
                                else
                                    errormessage(token, "if4line", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "if4line command", "if4line.", 0);
                        }
                        /**************if4line****************/

                        /**************iflight****************/
                        else if (string.Compare(token, "iflight", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc += 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "iflight", "miss enter", 5);
                                            }
                                            else
                                                errormessage(token, "iflight", "miss then", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int z = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "iflight", "miss enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "iflight", "miss then", 4);
                                                }
                                                else
                                                    errormessage(token, "iflight", "reg.number", 3);
                                            }
                                            else
                                                errormessage(token, "iflight", "reg.number", 3);
                                        }
                                        else
                                            errormessage(token, "iflight", "this parametr should be a number or register", 3);
                                    }
                                    else
                                        errormessage(token, "iflight", "this parametr should be a operator", 2);
                                }
                                else
                                    errormessage(token, "iflight", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "iflight command", "iflight.", 0);
                        }
                        /**************iflight****************/

                        /**************if4light****************/
                        else if (string.Compare(token, "if4light", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc += 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "if4light", "miss enter", 5);
                                            }
                                            else
                                                errormessage(token, "if4light", "miss then", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "if4light", "miss enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "if4light", "miss then", 4);
                                                }
                                                else
                                                    errormessage(token, "if4light", "reg.number", 3);
                                            }
                                            else
                                                errormessage(token, "if4light", "reg.number", 3);
                                        }
                                        else
                                            errormessage(token, "if4light", "this parametr should be a number or register", 3);
                                    }
                                    else
                                        errormessage(token, "if4light", "this parametr should be a operator", 2);
                                }
                                else
                                    errormessage(token, "if4light", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "if4light command", "if4light.", 0);
                        }
                        /**************if4light****************/

                        /**************ifclap****************/
                        else if (string.Compare(token, "ifclap", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 8;
                                        }
                                        else
                                            errormessage(token, "ifclap", "miss enter", 4);
                                    }
                                    else
                                        errormessage(token, "ifclap", "miss then", 3);
                                }
                                else
                                    errormessage(token, "ifclap", "this parametr should be on/off", 2);
                            }
                            else
                                errormessage(token, "ifclap", "this parametr should be pulse", 1);
                        }
                        /**************ifclap****************/

                        /**************iffar****************/
                        else if (string.Compare(token, "iffar", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc += 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "iffar", "miss enter", 5);
                                            }
                                            else
                                                errormessage(token, "iffar", "miss then", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "iffar", "miss enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "iffar", "miss then", 4);
                                                }
                                                else
                                                    errormessage(token, "iffar", "reg.number", 3);
                                            }
                                            else
                                                errormessage(token, "iffar", "reg.number", 3);
                                        }
                                        else
                                            errormessage(token, "iffar", "this parametr should be a number or register", 3);
                                    }
                                    else
                                        errormessage(token, "iffar", "this parametr should be a operator", 2);
                                }
                                else
                                    errormessage(token, "iffar", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "iffar command", "iffar.", 0);
                        }
                        /**************iffar****************/

                        /**************iffire****************/
                        else if (string.Compare(token, "iffire", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    pc += 8;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "iffire", "miss enter", 5);
                                            }
                                            else
                                                errormessage(token, "iffire", "miss then", 4);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "iffire", "miss enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "iffire", "miss then", 4);
                                                }
                                                else
                                                    errormessage(token, "iffire", "reg.number", 3);
                                            }
                                            else
                                                errormessage(token, "iffire", "reg.number", 3);
                                        }
                                        else
                                            errormessage(token, "iffire", "this parametr should be a number or register", 3);
                                    }
                                    else
                                        errormessage(token, "iffire", "this parametr should be a operator", 2);
                                }
                                else
                                    errormessage(token, "iffire", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "iffire command", "iffire.", 0);
                        }
                        /**************iffire****************/

                        /**************ifinput****************/
                        else if (string.Compare(token, "ifinput", true) == 0)
                        {
                            if1++;
                            iftype[if1] = '\0';
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                pc += 8;
                                                endlinecount++;
                                            }
                                            else
                                                errormessage(token, "ifinput", "miss enter", 3);
                                        }
                                    }
                                    else
                                        errormessage(token, "ifinput", "this parametr should be a number", 2);
                                }
                                else
                                    errormessage(token, "ifinput", "this parametr should be a number", 1);
                            }
                            else
                                errormessage(token, "ifinput command", "ifinput.", 0);
                        }
                        /**************ifinput****************/
                        break;
                    /***********c*************/

                    /***********r*************/
                    case 'r':
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == "=")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "+" ||
                                                    token == "-" ||
                                                    token == "/" ||
                                                    token == "*" ||
                                                    token == "^" ||
                                                    token == "&" ||
                                                    token == "|")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'r')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (token == ".")
                                                        {
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'i')
                                                            {
                                                                token = nexttoken(text, ref inputpc);
                                                                if (tokentype(token) == 'e')
                                                                {
                                                                    endlinecount++;
                                                                    pc = pc + 4;
                                                                }
                                                                else
                                                                    errormessage(token, "math commands", "miss Enter", 50);
                                                            }
                                                            else
                                                                errormessage(token, "math commands", "reg.number", 4);
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "reg.number", 4);
                                                    }
                                                    else
                                                        if (tokentype(token) == 'i')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc = pc + 8;
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "miss Enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                                }
                                                else if (tokentype(token) == 'e')
                                                {
                                                    pc = pc + 4;
                                                    endlinecount++;
                                                }
                                                else
                                                    errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "reg.number", 2);
                                        }
                                        else
                                            errormessage(token, "math commands", "reg.number", 2);
                                    }
                                    else
                                        if (tokentype(token) == 'i')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 8;
                                        }
                                        else if (token == "+" ||
                                            token == "-" ||
                                            token == "/" ||
                                            token == "*" ||
                                            token == "^" ||
                                            token == "&" ||
                                            token == "|")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'r')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "miss Enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "reg.number", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "reg.number", 4);
                                            }
                                            else if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc += 8;
                                                }
                                                else
                                                    errormessage(token, "math commands", "miss Enter", 5);
                                            }
                                            else
                                                errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                        }
                                        else
                                            errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                    }
                                    //new commands
                                    else if (tokentype(token) == 'c')
                                    {
                                        if (token == "7line")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametr should be number ", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "7line. ", 2);
                                        }
                                        else if (token == "4line")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parameter should be a number ", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "4line. ", 2);
                                        }
                                        else if (token == "2line")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if4line. ", 6);
                                        }
                                        else if (token == "2light")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if4line. ", 6);
                                        }
                                        else if (token == "4light")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if4line. ", 6);
                                        }
                                        else if (token == "far")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parameter should be a number ", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "far. ", 2);
                                        }
                                        else if (token == "fire")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parameter should be a number ", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "fire. ", 2);
                                        }
                                        else if (token == "2servo")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        pc += 4;
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss enter ", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parameter should be a number ", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "servo. ", 2);
                                        }
                                    }
                                    //new commands
                                    else if (tokentype(token) == 'p')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            pc += 4;
                                        }
                                        else if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    pc += 4;
                                                }
                                                else
                                                    errormessage(token, "math commands", "miss Enter", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "reg.number", 2);
                                        }
                                        else
                                            errormessage(token, "math commands", "reg.number", 2);
                                    }
                                    else
                                        errormessage(token, "math commands", "this parametr should be a number or register or port", 2);
                                }
                                else if (token == "++")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else
                                        errormessage(token, "math commands", "miss Enter", 3);
                                }
                                else if (token == "--")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        pc = pc + 4;
                                    }
                                    else
                                        errormessage(token, "math commands", "miss Enter", 3);
                                }

                                else
                                    errormessage(token, "math commands", " = or ++ or --", 2);
                            }
                            else
                                errormessage(token, "math commands", "reg.number", 0);
                        }
                        else
                            errormessage(token, "math commands", "reg.number", 0);
                        break;
                    /***********r*************/

                    /***********u*************/
                    case 'u':
                        string temp = token;
                        token = nexttoken(text, ref inputpc);
                        if (token == ":")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                endlinecount++;
                                tab[tab_index].s = temp;
                                tab[tab_index++].addres = pc;
                                if (tab_index > 299)
                                {
                                    errormessage(token, "label", "incredible number of label!", 0);
                                }
                            }
                            else
                                errormessage(token, "Label", "miss Enter", 2);
                        }
                        else errormessage(token, "Label", "miss \":\"", 1);
                        break;
                        /***********u*************/
                }
            }
            if (error == 0)
            {
                if (if1 == 0 && firstfor == 0)
                {
                    return true;
                }
                else
                {
                    if (if1 != 0)
                        token = "if-else-endif";
                    if (firstfor != 0)
                        token = "for-next";
                    errormessage("stack", token, "miss match " + token + " s", 0);
                    return false;
                }
            }
            else return false;
        }

        private bool secondview(string text)
        {
            int if1, if3, fcount;
            char[] iftype = new char[1000];
            int[] ifstack = new int[200];
            int[] forreg = new int[200];
            int[] elsestack = new int[200];
            int[] forstack = new int[200];
            string token = "";
            error = 0;
            pc = 0;
            inputpc = 0;

            if1 = 0;
            if3 = 0;
            fcount = 0;
            endlinecount = 0;
            while ((token = nexttoken(text, ref inputpc)) != "end")
            {
                switch (tokentype(token))
                {
                    case 'c':
                        /* moving elvotra */
                        //*********************************motor*****************************
                        if (string.Compare(token, "motor", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            int m1, m2, m3;
                            if (tokentype(token) == 'i')
                            {
                                m1 = getint(token);
                                token = nexttoken(text, ref inputpc);
                                
                                if (tokentype(token) == 'o')
                                {
                                    m2 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        m3 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (m3 > 100 || (m2 != getint("+") && m2 != getint("-")))
                                            {
                                                errormessage(token, "motor", "power of motors must be less than 100.", 3);
                                            }
                                            else
                                            {
                                                program[pc] = 180;
                                                program[pc + 1] = 0;
                                                program[pc + 2] = (byte)m1;
                                                if (m2 == getint("+"))
                                                {
                                                    program[pc + 3] = (byte)(m3);
                                                }
                                                else if (m2 == getint("-"))
                                                {
                                                    program[pc + 3] = (byte)(-1 * m3);
                                                }
                                                pc = pc + 4;
                                            }
                                        }
                                        else
                                            errormessage(token, "motor", "miss Enter", 4);
                                    }
                                }
                                else if (tokentype(token) == 'i')
                                {
                                    m2 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (m2 > 100)
                                        {
                                            errormessage(token, "motor", "power of motors must be less than 100.", 2);
                                        }
                                        else
                                        {
                                            program[pc] = 180;
                                            program[pc + 1] = 0;
                                            program[pc + 2] = (byte)m1;
                                            program[pc + 3] = (byte)(m2);
                                            pc = pc + 4;
                                        }
                                    }
                                    else
                                        errormessage(token, "motor", "miss Enter", 3);
                                }
                                else if (tokentype(token) == 'r')
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ".")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            m2 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (m2 > 20)
                                                {
                                                    errormessage(token, "motor", "there are just 20 registers", 2);
                                                }
                                                else
                                                {
                                                    program[pc] = 180;
                                                    program[pc + 1] = 15;
                                                    program[pc + 2] = (byte)m1;
                                                    program[pc + 3] = (byte)(m2);
                                                    pc += 4;
                                                }
                                            }
                                            else
                                                errormessage(token, "motor", "miss Enter", 3);
                                        }
                                        else
                                            errormessage(token, "motor", "reg.number", 2);
                                    }
                                    else
                                        errormessage(token, "motor", "reg.number", 2);
                                }
                                else
                                    errormessage(token, "motor", "this parametr should be a number or register" ,2);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        m1 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'o')
                                        {
                                            m2 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                m3 = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (m1 > 255)
                                                    {
                                                        errormessage(token, "motor", "there are just 255 registers", 1);
                                                    }
                                                    else if (m3 > 100 || (m2 != getint("+") && m2 != getint("-")))
                                                    {
                                                        errormessage(token, "motor", "power of motors must be less than 100.", 3);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 180;
                                                        program[pc + 1] = 240;
                                                        program[pc + 2] = (byte)m1;
                                                        if (m2 == getint("+"))
                                                        {
                                                            program[pc + 3] = (byte)(m3);
                                                        }
                                                        else if (m2 == getint("-"))
                                                        {
                                                            program[pc + 3] = (byte)(-1 * m3);
                                                        }
                                                        pc = pc + 4;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "motor", "miss Enter", 3);
                                            }
                                        }
                                        else if (tokentype(token) == 'i')
                                        {
                                            m2 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (m2 > 100)
                                                {
                                                    errormessage(token, "motor", "power of motors must be less than 100.", 3);
                                                }
                                                else
                                                {
                                                    program[pc] = 180;
                                                    program[pc + 1] = 240;
                                                    program[pc + 2] = (byte)m1;
                                                    program[pc + 3] = (byte)(m2);
                                                    pc = pc + 4;
                                                }
                                            }
                                            else
                                                errormessage(token, "motor", "miss Enter", 3);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    m2 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (m1 > 255)
                                                        {
                                                            errormessage(token, "motor", "there are just 255 registers", 1);
                                                        }
                                                        else if (m2 > 255)
                                                        {
                                                            errormessage(token, "motor", "there are just 255 registers", 2);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 180;
                                                            program[pc + 1] = 255;
                                                            program[pc + 2] = (byte)m1;
                                                            program[pc + 3] = (byte)(m2);
                                                            pc += 4;
                                                        }
                                                    }
                                                    else
                                                        errormessage(token, "motor", "miss Enter", 3);
                                                }
                                                else
                                                    errormessage(token, "motor", "reg.number", 2);
                                            }
                                            else
                                                errormessage(token, "motor", "reg.number", 2);
                                        }
                                        else
                                            errormessage(token, "motor", "this parametr should be a number or register", 2);
                                    }
                                    else
                                        errormessage(token, "motor", "reg.number", 1);
                                }
                                else
                                    errormessage(token, "motor", "reg.number", 1);
                            }
                            else
                                errormessage(token, "motor", "this parametr should be a number or register", 1);
                        }
                        //*********************************motor*****************************
                        else if (string.Compare(token, "ifinput", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int inputnum = getint(token);
                                    int temp1 = 0;

                                    if (inputnum == 1)
                                    {
                                        if (module1 == 62 || module2 == 62)
                                            temp1 = 24;
                                        else if (module1 == 61 || module2 == 61)
                                            temp1 = 28;
                                    }
                                    else if (inputnum == 2)
                                    {
                                        if (module1 == 62 || module2 == 62)
                                            temp1 = 19;
                                        else if (module1 == 61 || module2 == 61)
                                            temp1 = 25;
                                    }
                                    else if (inputnum == 3)
                                    {
                                        if (module1 == 62 || module2 == 62)
                                            temp1 = 22;
                                        else if (module1 == 61 || module2 == 61)
                                            temp1 = 26;
                                    }
                                    else if (inputnum == 4)
                                    {
                                        if (module1 == 62 || module2 == 62)
                                            temp1 = 23;
                                        else if (module1 == 61 || module2 == 61)
                                            temp1 = 27;
                                    }

                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int onoff = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                //---------------------------------
                                                program[pc] = 182;
                                                if (onoff == 1)
                                                    program[pc + 1] = 0;
                                                else if (onoff == 0)
                                                    program[pc + 1] = 1;
                                                program[pc + 2] = (byte)temp1;
                                                program[pc + 3] = 255;
                                                program[pc + 4] = 0;
                                                program[pc + 5] = 0;
                                                program[pc + 6] = 238;
                                                program[pc + 7] = 2;
                                                pc += 8;
                                                //---------------------------------
                                            }
                                            else
                                                errormessage(token, "ifinput", "miss enter", 5);
                                        }
                                        else
                                            errormessage(token, "ifinput", "miss then", 4);
                                    }
                                    else
                                        errormessage(token, "ifinput", "this parametr should be on/off", 3);
                                }
                                else
                                    errormessage(token, "ifinput", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "ifinput command", "ifinput.", 1);
                        }
                        /*********emotor********/
                        else if (string.Compare(token, "emotor", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int em1 = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    program[pc] = 180;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = 0;
                                    program[pc + 3] = (byte)em1;
                                    pc += 4;
                                }
                                else
                                    errormessage(token, "emotor", "miss enter", 2);
                            }
                            else
                                errormessage(token, "emotor", "this parametr should be CW/CCw/Stop", 1);
                        }
                        /*******emotor********/

                        /********led**********/
                        else if (string.Compare(token, "led", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int le1 = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int le2 = getint(token);
                                    int le3 = 0;
                                    if (le1 == getint("yellow") && le2 == getint("right"))
                                        le3 = 5;
                                    else if (le1 == getint("yellow") && le2 == getint("left"))
                                        le3 = 2;
                                    else if (le1 == getint("green") && le2 == getint("right"))
                                        le3 = 6;
                                    else if (le1 == getint("green") && le2 == getint("left"))
                                        le3 = 1;
                                    else if (le1 == getint("red") && le2 == getint("right"))
                                        le3 = 4;
                                    else if (le1 == getint("red") && le2 == getint("left"))
                                        le3 = 3;

                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int le4 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 181;
                                            program[pc + 1] = 0;
                                            program[pc + 2] = (byte)le3;
                                            program[pc + 3] = (byte)le4;
                                            pc += 4;
                                        }
                                        else
                                            errormessage(token, "led", "miss enter", 4);
                                    }
                                    else
                                        errormessage(token, "led", "this parametr should be on/off ", 3);
                                }
                                else
                                    errormessage(token, "led", "this parametr should be left/right ", 2);
                            }
                            else
                                errormessage(token, "led", "this parametr should be red/yellow/green ", 1);
                        }
                        /****led*****/

                        /******for*********/
                        else if (string.Compare(token, "for", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);

                            if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int reg = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "=")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                int count = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (reg > 20)
                                                    {
                                                        errormessage(token, "for", "there are just 1-20 registers", 1);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 184;
                                                        program[pc + 1] = (byte)reg;
                                                        program[pc + 2] = 255;
                                                        program[pc + 3] = 0;
                                                        program[pc + 4] = (byte)(count % 256);
                                                        program[pc + 5] = (byte)(count / 256);
                                                        program[pc + 6] = 0;
                                                        program[pc + 7] = 0;
                                                        pc += 8;
                                                        program[pc] = 183;
                                                        program[pc + 1] = 0;
                                                        program[pc + 2] = (byte)reg;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = 0;
                                                        program[pc + 7] = 0;
                                                        forstack[fcount] = pc;
                                                        forreg[fcount] = reg;
                                                        fcount++;
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "for", "miss Enter", 6);
                                            }
                                            else if (tokentype(token) == 'r')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        int countreg = getint(token);
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            program[pc] = 184;
                                                            program[pc + 1] = (byte)reg;
                                                            program[pc + 2] = 254;
                                                            program[pc + 3] = (byte)(countreg);
                                                            pc += 4;
                                                            program[pc] = 183;
                                                            program[pc + 1] = 0;
                                                            program[pc + 2] = (byte)reg;
                                                            program[pc + 3] = 255;
                                                            program[pc + 4] = 0;
                                                            program[pc + 5] = 0;
                                                            program[pc + 6] = 0;
                                                            program[pc + 7] = 0;
                                                            forstack[fcount] = pc;
                                                            forreg[fcount] = reg;
                                                            fcount++;
                                                            pc += 8;
                                                        }
                                                        else
                                                            errormessage(token, "for", "miss Enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "for", "reg.number", 4);
                                                }
                                                else
                                                    errormessage(token, "for", "reg.number", 4);
                                            }
                                            else
                                                errormessage(token, "for", "this parametr should be a number", 5);
                                        }
                                        else
                                            errormessage(token, "for", "miss =", 4);
                                    }
                                    else
                                        errormessage(token, "for", "reg.number", 3);
                                }
                                else
                                    errormessage(token, "for", "reg.number", 2);
                            }
                            else
                                errormessage(token, "for", "this parametr should be a register(r)", 1);
                        }
                        /****for*******/

                        /****** next ********/
                        else if (string.Compare(token, "next", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                fcount--;
                                if (if1 < 0)
                                {
                                    errormessage(token, "next", "miss match next", 0);
                                }
                                endlinecount++;
                                program[pc] = 200;
                                program[pc + 1] = 200;
                                program[pc + 2] = (byte)forreg[fcount];
                                program[pc + 3] = 0;
                                program[pc + 4] = 195;
                                program[pc + 5] = 195;
                                program[pc + 6] = (byte)(forstack[fcount] % 256);
                                program[pc + 7] = (byte)(forstack[fcount] / 256);
                                pc += 8;
                                program[forstack[fcount] + 4] = (byte)(pc % 256);
                                program[forstack[fcount] + 5] = (byte)(pc / 256);
                            }
                            else
                                errormessage(token, "next", "miss Enter", 1);
                        }
                        /****** next ********/

                        /****** wait ********/
                        else if (string.Compare(token, "wait", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int we1 = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'e')
                                {
                                    endlinecount++;
                                    program[pc] = 196;
                                    program[pc + 1] = 0;
                                    program[pc + 2] = (byte)(we1 % 256);
                                    program[pc + 3] = (byte)(we1 / 256);
                                    pc += 4;
                                }
                                else
                                    errormessage(token, "wait", "miss enter", 2);
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int we2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (we2 > 20)
                                            {
                                                errormessage(token, "wait", "there are just 20 registers", 3);
                                            }
                                            else
                                            {
                                                program[pc] = 196;
                                                program[pc + 1] = 255;
                                                program[pc + 2] = (byte)(we2);
                                                program[pc + 3] = 0;
                                                pc += 4;
                                            }
                                        }
                                        else
                                            errormessage(token, "wait", "miss enter", 4);
                                    }
                                    else
                                        errormessage(token, "wait", "reg.number", 3);
                                }
                                else
                                    errormessage(token, "wait", "reg.number", 2);
                            }
                            else
                                errormessage(token, "wait", "this parametr should be a number or register", 1);
                        }
                        /****** wait ********/

                        /****** waitmin ********/
                        else if (string.Compare(token, "waitmin", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int we1 = getint(token);
                                if (we1>60 || we1<1)
                                {
                                    errormessage(token, "waitmin", "this parametr should be between 1 && 60", 1);
                                }
                                else
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        program[pc] = 197;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 255;
                                        program[pc + 3] = (byte)(we1 % 256);
                                        pc += 4;
                                    }
                                    else
                                        errormessage(token, "waitmin", "miss enter", 2);
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int we2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (we2 > 20)
                                            {
                                                errormessage(token, "waitmin", "there are just 20 registers", 3);
                                            }
                                            else
                                            {
                                                program[pc] = 197;
                                                program[pc + 1] = 255;
                                                program[pc + 2] = 255;
                                                program[pc + 3] = (byte)(we2);
                                                pc += 4;
                                            }
                                        }
                                        else
                                            errormessage(token, "waitmin", "miss enter", 4);
                                    }
                                    else
                                        errormessage(token, "waitmin", "reg.number", 3);
                                }
                                else
                                    errormessage(token, "waitmin", "reg.number", 2);
                            }
                            else
                                errormessage(token, "waitmin", "this parametr should be a number or register", 1);
                        }
                        /****** waitmin ********/
                        /****** waitsecond ********/
                        else if (string.Compare(token, "waitsecond", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int we1 = getint(token);
                                if (we1 > 59 || we1 < 1)
                                {
                                    errormessage(token, "waitsecond", "this parametr should be between 1 && 59", 1);
                                }
                                else
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        program[pc] = 197;
                                        program[pc + 1] = 0;
                                        program[pc + 2] = 0;
                                        program[pc + 3] = (byte)(we1 % 256);
                                        pc += 4;
                                    }
                                    else
                                        errormessage(token, "waitsecond", "miss enter", 2);
                                }
                            }
                            else if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int we2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (we2 > 20)
                                            {
                                                errormessage(token, "waitsecond", "there are just 20 registers", 3);
                                            }
                                            else
                                            {
                                                program[pc] = 197;
                                                program[pc + 1] = 255;
                                                program[pc + 2] = 0;
                                                program[pc + 3] = (byte)(we2);
                                                pc += 4;
                                            }
                                        }
                                        else
                                            errormessage(token, "waitsecond", "miss enter", 4);
                                    }
                                    else
                                        errormessage(token, "waitsecond", "reg.number", 3);
                                }
                                else
                                    errormessage(token, "waitsecond", "reg.number", 2);
                            }
                            else
                                errormessage(token, "waitsecond", "this parametr should be a number or register", 1);
                        }
                        /****** waitsecond ********/
                        /****** goto ********/
                        else if (string.Compare(token, "goto", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'u')
                            {
                                if (tokentype(nexttoken(text, ref inputpc)) == 'e')
                                {
                                    endlinecount++;
                                    int tt = 0;
                                    int found;
                                    found = 0;
                                    for (tt = 0; (tt < tab_index); tt++)
                                    {
                                        if (tab[tt].s == token)
                                        {
                                            program[pc] = 195;
                                            program[pc + 1] = 195;
                                            program[pc + 2] = (byte)(tab[tt].addres % 256);
                                            program[pc + 3] = (byte)(tab[tt].addres / 256);
                                            pc = pc + 4;
                                            found++;
                                        }
                                    }
                                    if (found == 0)
                                    {
                                        errormessage(token, "goto", "cannot find label", 0);
                                    }
                                    else if (found > 1)
                                    {
                                        errormessage(token, "goto", "same label", 0);
                                    }
                                }
                            }
                        }
                        /****** goto ********/
                        /*********endif********/
                        else if (string.Compare(token, "endif", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                if1--;
                                if (if1 < 0)
                                {
                                    errormessage(token, "endif", "miss match endif", 0);
                                }
                                else
                                {
                                    if (iftype[if1] == '\0')
                                    {
                                        program[ifstack[if1] + 4] = (byte)(pc % 256);
                                        program[ifstack[if1] + 4 + 1] = (byte)(pc / 256);
                                    }
                                    else
                                    {

                                        if3--;
                                        program[elsestack[if3] + 2] = (byte)(pc % 256);
                                        program[elsestack[if3] + 3] = (byte)(pc / 256);

                                    }
                                    endlinecount++;
                                }
                            }
                            else
                                errormessage(token, "endif", "miss Enter", 1);
                        }
                        /*******endif********/

                        /*********else********/
                        else if (string.Compare(token, "else", true) == 0)
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                if (if1 < 1)
                                {
                                    errormessage(token, "else", "miss match else", 0);
                                }
                                else
                                {
                                    iftype[if1 - 1] = 'e';
                                    elsestack[if3] = pc;
                                    if3++;
                                    program[pc] = 195;
                                    program[pc + 1] = 195;
                                    pc += 4;
                                    program[ifstack[if1 - 1] + 4] = (byte)(pc % 256);
                                    program[ifstack[if1 - 1] + 4 + 1] = (byte)(pc / 256);
                                    endlinecount++;
                                }
                            }
                            else
                                errormessage(token, "else", "miss Enter", 1);
                        }
                        /*******else********/

                        /********elvotra*******/
                        else if (string.Compare(token, "elvotra", true) == 0)
                        {
                            int move, value;
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                move = getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (token == "=")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        value = getint(token);
                                        int rpcf1 = 0;
                                        int rpcb1 = 0;
                                        if (move == 0)
                                        {
                                            rpcf1 = value;
                                            rpcb1 = value;
                                        }
                                        else if (move == 1)
                                        {
                                            rpcf1 = -1 * value;
                                            rpcb1 = -1 * value;
                                        }
                                        else if (move == 2)
                                        {
                                            rpcf1 = -1 * value;
                                            rpcb1 = value;
                                        }
                                        else if (move == 3)
                                        {
                                            rpcf1 = value;
                                            rpcb1 = -1 * value;
                                        }

                                        int rpcf2 = rpcf1;
                                        int rpcb2 = rpcb1;

                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 180;
                                            program[pc + 1] = 0;
                                            program[pc + 2] = 1;
                                            if (rpcf2 > 0)
                                                program[pc + 3] = (byte)(rpcf1);
                                            else
                                            {
                                                rpcf2 = -1 * rpcf2;
                                                program[pc + 3] = (byte)(-1 * rpcf2);
                                            }
                                            program[pc + 4] = 180;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = 2;
                                            if (rpcb2 > 0)
                                                program[pc + 7] = (byte)(rpcb1);
                                            else
                                            {
                                                rpcb2 = -1 * rpcb2;
                                                program[pc + 7] = (byte)(-1 * rpcb2);
                                            }
                                            pc += 8;
                                        }
                                        else
                                            errormessage(token, "elvotra", "miss enter", 4);
                                    }
                                    else if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                value = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (value > 20)
                                                {
                                                    errormessage(token, "elvotra", "there are just 1-20 registers", 5);
                                                }
                                                int rpcf = 0;
                                                int rpcb = 0;
                                                int prcl = 0;
                                                if (move == 0)
                                                {
                                                    rpcf = value;
                                                    rpcb = value;
                                                }
                                                else if (move == 1)
                                                {
                                                    rpcf = prcl;
                                                    rpcb = prcl;
                                                }
                                                else if (move == 2)
                                                {
                                                    rpcf = prcl;
                                                    rpcb = value;
                                                }
                                                else if (move == 3)
                                                {
                                                    rpcf = value;
                                                    rpcb = prcl;
                                                }
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    int rpcr = 256;
                                                    program[pc] = 186;
                                                    program[pc + 1] = (byte)(prcl);
                                                    program[pc + 2] = (byte)(value);
                                                    program[pc + 3] = 255;
                                                    program[pc + 4] = 0;
                                                    program[pc + 5] = 0;
                                                    program[pc + 6] = (byte)(rpcr % 256);
                                                    program[pc + 7] = (byte)(rpcr / 256);
                                                    pc += 8;
                                                    program[pc] = 180;
                                                    program[pc + 1] = 15;
                                                    program[pc + 2] = 1;
                                                    program[pc + 3] = (byte)(rpcf);
                                                    program[pc + 4] = 180;
                                                    program[pc + 5] = 15;
                                                    program[pc + 6] = 2;
                                                    program[pc + 7] = (byte)(rpcb);
                                                    pc += 8;
                                                }
                                                else
                                                    errormessage(token, "elvotra", "miss enter", 6);
                                            }
                                            else
                                                errormessage(token, "elvotra", "this parametr should be a number", 5);
                                        }
                                        else
                                            errormessage(token, "elvotra", "reg.num", 4);
                                    }
                                    else
                                        errormessage(token, "elvotra", "this parametr should be a number or register", 3);
                                }
                                else
                                    errormessage(token, "elvotra", "this parametr should be =", 2);
                            }
                            else
                                errormessage(token, "elvotra", "this parametr should be forward/backward/turnleft/turnright", 1);
                        }
                        /********elvotra*******/

                        /********if*******/
                        else if (string.Compare(token, "if", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'r')
                            {
                                token = nexttoken(text, ref inputpc);
                                if (token == ".")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int ifc1 = (byte)getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "=="
                                            || token == ">"
                                            || token == ">="
                                            || token == "=>"
                                            || token == "<"
                                            || token == "<="
                                            || token == "=<"
                                            || token == "!="
                                            || token == "<>")
                                        {
                                            int ifc2 = (byte)getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'r')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        int ifc3 = (byte)getint(token);
                                                        token = nexttoken(text, ref inputpc);
                                                        if (string.Compare(token, "then", true) == 0)
                                                        {
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'e')
                                                            {
                                                                endlinecount++;
                                                                if (ifc1 > 20)
                                                                {
                                                                    errormessage(token, "if", "there are just 1-20 registers", 1);
                                                                }
                                                                else if (ifc3 > 20)
                                                                {
                                                                    errormessage(token, "if", "there are just 1-20 registers", 3);
                                                                }
                                                                else
                                                                {
                                                                    program[pc] = 183;
                                                                    program[pc + 1] = (byte)ifc2;
                                                                    program[pc + 2] = (byte)ifc1;
                                                                    program[pc + 3] = (byte)ifc3;
                                                                    program[pc + 4] = 0;
                                                                    program[pc + 5] = 0;
                                                                    program[pc + 6] = 0;
                                                                    program[pc + 7] = 0;
                                                                    pc += 8;
                                                                }
                                                            }
                                                            else
                                                                errormessage(token, "if", "miss Enter", 5);
                                                        }
                                                        else
                                                            errormessage(token, "if", "miss \"then\"", 4);
                                                    }
                                                    else errormessage(token, "if", "reg.number", 3);
                                                }
                                                else errormessage(token, "if", "reg.number", 3);
                                            }
                                            else if (tokentype(token) == 'i')
                                            {
                                                int ifc4 = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (string.Compare(token, "then", true) == 0)
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (ifc1 > 20)
                                                        {
                                                            errormessage(token, "if", "there are just 1-20 registers", 1);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 183;
                                                            program[pc + 1] = (byte)ifc2;
                                                            program[pc + 2] = (byte)ifc1;
                                                            program[pc + 3] = 255;
                                                            program[pc + 4] = 0;
                                                            program[pc + 5] = 0;
                                                            program[pc + 6] = (byte)(ifc4 % 256);
                                                            program[pc + 7] = (byte)(ifc4 / 256);
                                                            pc += 8;
                                                        }
                                                    }
                                                    else
                                                        errormessage(token, "if", "miss Enter", 7);
                                                }
                                                else
                                                    errormessage(token, "if", "miss \"then\"", 6);
                                            }
                                            else
                                                errormessage(token, "if", "this parametr should be a number or register", 5);
                                        }
                                        else
                                            errormessage(token, "if", "unknown operator ", 4);
                                    }
                                    else
                                        errormessage(token, "if", "reg.number", 3);
                                }
                                else
                                    errormessage(token, "if", "reg.number", 2);
                            }
                            else
                                errormessage(token, "if", "this parametr should be a register", 1);
                        }
                        /**************if**************/

                        /**************iftouch****************/
                        else if (string.Compare(token, "iftouch", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int rpcf = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'i')
                                    {
                                        int distance = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (token == "then")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                program[pc] = 191;
                                                program[pc + 1] = (byte)rpcf;
                                                program[pc + 2] = 0;
                                                program[pc + 3] = (byte)distance;
                                                program[pc + 4] = 0;
                                                program[pc + 5] = 0;
                                                program[pc + 6] = 0;
                                                program[pc + 7] = 0;
                                                pc = pc + 8;
                                            }
                                            else
                                                errormessage(token, "iftouch", "miss enter", 5);
                                        }
                                        else
                                            errormessage(token, "iftouch", "miss then", 4);
                                    }
                                    else
                                        errormessage(token, "iftouch", "this parametr should be on/off", 3);
                                }
                                else
                                    errormessage(token, "iftouch", "this parametr should be left/right", 2);
                            }
                            else
                                errormessage(token, "iftouch command", "iftouch.", 1);
                        }
                        /**************iftouch****************/

                        /**************ifline****************/
                        else if (string.Compare(token, "ifline", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int ifc1 = getint(token);
                                    int temp1 = 0;
                                    if (ifc1 == 1)
                                    {
                                        if (module1 == 22)
                                            temp1 = 23;
                                        else if (module2 == 22)
                                            temp1 = 23;
                                        else if (module1 == 21)
                                            temp1 = 27;
                                        else if (module2 == 21)
                                            temp1 = 27;
                                    }
                                    else if (ifc1 == 2)
                                    {
                                        if (module1 == 22)
                                            temp1 = 24;
                                        else if (module2 == 22)
                                            temp1 = 24;
                                        else if (module1 == 21)
                                            temp1 = 28;
                                        else if (module2 == 21)
                                            temp1 = 28;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        int ifc2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifc3 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (ifc3 > 1023 || ifc3 < 0)
                                                    {
                                                        errormessage(token, "ifline", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = (byte)ifc2;
                                                        program[pc + 2] = (byte)temp1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(ifc3 % 256);
                                                        program[pc + 7] = (byte)(ifc3 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "ifline", "miss enter", 6);
                                            }
                                            else
                                                errormessage(token, "ifline", "miss then", 5);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int ifc3 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (ifc3 > 20)
                                                            {
                                                                errormessage(token, "ifline", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = (byte)ifc2;
                                                                program[pc + 2] = (byte)temp1;
                                                                program[pc + 3] = (byte)ifc3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "ifline", "miss enter", 8);
                                                    }
                                                    else
                                                        errormessage(token, "ifline", "miss then", 7);
                                                }
                                                else
                                                    errormessage(token, "ifline", "reg.number", 6);
                                            }
                                            else
                                                errormessage(token, "ifline", "reg.number", 5);
                                        }
                                        else
                                            errormessage(token, "ifline", "this parametr should be a number or register", 4);
                                    }
                                    else
                                        errormessage(token, "ifline", "this parametr should be a operator", 3);
                                }
                                else
                                    errormessage(token, "ifline", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "ifline command", "ifline.", 1);
                        }
                        /**************ifline****************/

                        /**************if7line****************/
                        else if (string.Compare(token, "if7line", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int ifc1 = getint(token);
                                    int temp1 = 0;
                                    if (ifc1 == 1)
                                    {
                                        temp1 = 24;
                                    }
                                    else if (ifc1 == 2)
                                    {
                                        temp1 = 23;
                                    }
                                    else if (ifc1 == 3)
                                    {
                                        temp1 = 22;
                                    }
                                    else if (ifc1 == 4)
                                    {
                                        temp1 = 19;
                                    }
                                    else if (ifc1 == 5)
                                    {
                                        temp1 = 28;
                                    }
                                    else if (ifc1 == 6)
                                    {
                                        temp1 = 27;
                                    }
                                    else if (ifc1 == 7)
                                    {
                                        temp1 = 25;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        int ifc2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifc3 = getint(token);
                                            if (ifc3 > 1023 || ifc3 < 0)
                                            {
                                                errormessage(token, "if7line", "this parametr should be between 0 and 1023", 4);
                                            }
                                            else
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "then")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        program[pc] = 182;
                                                        program[pc + 1] = (byte)ifc2;
                                                        program[pc + 2] = (byte)temp1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(ifc3 % 256);
                                                        program[pc + 7] = (byte)(ifc3 / 256);
                                                        pc += 8;
                                                    }
                                                    else
                                                        errormessage(token, "if7line", "miss enter", 6);
                                                }
                                                else
                                                    errormessage(token, "if7line", "miss then", 5);
                                            }
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int ifc3 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (ifc3 > 20)
                                                            {
                                                                errormessage(token, "if7line", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = (byte)ifc2;
                                                                program[pc + 2] = (byte)temp1;
                                                                program[pc + 3] = (byte)ifc3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "if7line", "miss enter", 8);
                                                    }
                                                    else
                                                        errormessage(token, "if7line", "miss then", 7);
                                                }
                                                else
                                                    errormessage(token, "if7line", "reg.number", 6);
                                            }
                                            else
                                                errormessage(token, "if7line", "reg.number", 5);
                                        }
                                        else
                                            errormessage(token, "if7line", "this parametr should be a number or register", 4);
                                    }
                                    else
                                        errormessage(token, "if7line", "this parametr should be a operator", 3);
                                }
                                else
                                    errormessage(token, "if7line", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "if7line command", "if7line.", 1);
                        }
                        /**************if7line****************/

                        /**************if4line****************/
                        else if (string.Compare(token, "if4line", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int ifc1 = getint(token);
                                    int temp1 = 0;
                                    if (ifc1 == 1)
                                    {
                                        if (module1 == 42 || module2 == 42)
                                            temp1 = 22;
                                        else if (module1 == 41 || module2 == 41)
                                            temp1 = 26;
                                    }
                                    else if (ifc1 == 2)
                                    {
                                        if (module1 == 42 || module2 == 42)
                                            temp1 = 23;
                                        else if (module1 == 41 || module2 == 41)
                                            temp1 = 27;
                                    }
                                    else if (ifc1 == 3)
                                    {
                                        if (module1 == 42 || module2 == 42)
                                            temp1 = 24;
                                        else if (module1 == 41 || module2 == 41)
                                            temp1 = 28;
                                    }
                                    else if (ifc1 == 4)
                                    {
                                        if (module1 == 42 || module2 == 42)
                                            temp1 = 19;
                                        else if (module1 == 41 || module2 == 41)
                                            temp1 = 25;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        int ifc2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifc3 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (ifc3 > 1023 || ifc3 < 0)
                                                    {
                                                        errormessage(token, "if4line", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = (byte)ifc2;
                                                        program[pc + 2] = (byte)temp1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(ifc3 % 256);
                                                        program[pc + 7] = (byte)(ifc3 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "if4line", "miss enter", 6);
                                            }
                                            else
                                                errormessage(token, "if4line", "miss then", 5);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int ifc3 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (ifc3 > 20)
                                                            {
                                                                errormessage(token, "if4line", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = (byte)ifc2;
                                                                program[pc + 2] = (byte)temp1;
                                                                program[pc + 3] = (byte)ifc3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "if4line", "miss enter", 8);
                                                    }
                                                    else
                                                        errormessage(token, "if4line", "miss then", 7);
                                                }
                                                else
                                                    errormessage(token, "if4line", "reg.number", 6);
                                            }
                                            else
                                                errormessage(token, "if4line", "reg.number", 5);
                                        }
                                        else
                                            errormessage(token, "if4line", "this parametr should be a number or register", 4);
                                    }
                                    else
                                        errormessage(token, "if4line", "this parametr should be a operator", 3);
                                }
                                else
                                    errormessage(token, "if4line", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "if4line command", "if4line.", 1);
                        }
                        /**************if4line****************/

                        /**************iflight****************/
                        else if (string.Compare(token, "iflight", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                
                                if (tokentype(token) == 'i')
                                {
                                    int ifc1 = getint(token);
                                    int temp1 = 0;
                                    if (ifc1 == 1)
                                    {
                                        if (module1 == 22)
                                            temp1 = 22;
                                        else if (module2 == 22)
                                            temp1 = 22;
                                        else if (module1 == 21)
                                            temp1 = 26;
                                        else if (module2 == 21)
                                            temp1 = 26;
                                    }
                                    else if (ifc1 == 2)
                                    {
                                        if (module1 == 22)
                                            temp1 = 19;
                                        else if (module2 == 22)
                                            temp1 = 19;
                                        else if (module1 == 21)
                                            temp1 = 25;
                                        else if (module2 == 21)
                                            temp1 = 25;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        int ifc2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifc3 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (ifc3 > 1023 || ifc3 < 0)
                                                    {
                                                        errormessage(token, "iflight", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = (byte)ifc2;
                                                        program[pc + 2] = (byte)temp1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(ifc3 % 256);
                                                        program[pc + 7] = (byte)(ifc3 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "iflight", "miss enter", 6);
                                            }
                                            else
                                                errormessage(token, "iflight", "miss then", 5);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int ifc3 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (ifc3 > 20)
                                                            {
                                                                errormessage(token, "iflight", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = (byte)ifc2;
                                                                program[pc + 2] = (byte)temp1;
                                                                program[pc + 3] = (byte)ifc3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "iflight", "miss enter", 8);
                                                    }
                                                    else
                                                        errormessage(token, "iflight", "miss then", 7);
                                                }
                                                else
                                                    errormessage(token, "iflight", "reg.number", 6);
                                            }
                                            else
                                                errormessage(token, "iflight", "reg.number", 5);
                                        }
                                        else
                                            errormessage(token, "iflight", "this parametr should be a number or register", 4);
                                    }
                                    else
                                        errormessage(token, "iflight", "this parametr should be a operator", 3);
                                }
                                else
                                    errormessage(token, "iflight", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "iflight command", "iflight.", 1);
                        }

                        /**************iflight****************/

                        /**************if4light****************/
                        else if (string.Compare(token, "if4light", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int ifc1 = getint(token);
                                    int temp1 = 0;
                                    if (ifc1 == 1)
                                    {
                                        if (module1 == 52 || module2 == 52)
                                            temp1 = 22;
                                        else if (module1 == 51 || module2 == 51)
                                            temp1 = 26;
                                    }
                                    else if (ifc1 == 2)
                                    {
                                        if (module1 == 52 || module2 == 52)
                                            temp1 = 23;
                                        else if (module1 == 51 || module2 == 51)
                                            temp1 = 27;
                                    }
                                    else if (ifc1 == 3)
                                    {
                                        if (module1 == 52 || module2 == 52)
                                            temp1 = 24;
                                        else if (module1 == 51 || module2 == 51)
                                            temp1 = 28;
                                    }
                                    else if (ifc1 == 4)
                                    {
                                        if (module1 == 52 || module2 == 52)
                                            temp1 = 19;
                                        else if (module1 == 51 || module2 == 51)
                                            temp1 = 25;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        int ifc2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifc3 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (ifc3 > 1023 || ifc3 < 0)
                                                    {
                                                        errormessage(token, "if4light", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = (byte)ifc2;
                                                        program[pc + 2] = (byte)temp1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(ifc3 % 256);
                                                        program[pc + 7] = (byte)(ifc3 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "if4light", "miss enter", 6);
                                            }
                                            else
                                                errormessage(token, "if4light", "miss then", 5);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int ifc3 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (ifc3 > 20)
                                                            {
                                                                errormessage(token, "if4light", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = (byte)ifc2;
                                                                program[pc + 2] = (byte)temp1;
                                                                program[pc + 3] = (byte)ifc3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "if4light", "miss enter", 8);
                                                    }
                                                    else
                                                        errormessage(token, "if4light", "miss then", 7);
                                                }
                                                else
                                                    errormessage(token, "if4light", "reg.number", 6);
                                            }
                                            else
                                                errormessage(token, "if4light", "reg.number", 5);
                                        }
                                        else
                                            errormessage(token, "if4light", "this parametr should be a number or register", 4);
                                    }
                                    else
                                        errormessage(token, "if4light", "this parametr should be a operator", 3);
                                }
                                else
                                    errormessage(token, "if4light", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "if4light command", "if4light.", 1);
                        }
                        /**************if4light****************/

                        /**************ifclap****************/
                        else if (string.Compare(token, "ifclap", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int ifc1 = getint(token);
                                int temp1 = 0;
                                if (ifc1 == 13)
                                {
                                    if (module1 == 12 || module2 == 12)
                                        temp1 = 24;
                                    else if (module1 == 11 || module2 == 11)
                                        temp1 = 28;
                                }
                                else if (ifc1 == 12)
                                {
                                    if (module1 == 12 || module2 == 12)
                                        temp1 = 19;
                                    else if (module1 == 11 || module2 == 11)
                                        temp1 = 12;
                                }
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int ifc3 = getint(token);
                                    token = nexttoken(text, ref inputpc);
                                    if (token == "then")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            program[pc] = 204;
                                            program[pc + 1] = (byte)temp1;
                                            program[pc + 2] = 0;
                                            if (ifc3 == 1)
                                                program[pc + 3] = 1;
                                            else if (ifc3 == 0)
                                                program[pc + 3] = 0;
                                            program[pc + 4] = 0;
                                            program[pc + 5] = 0;
                                            program[pc + 6] = 32;
                                            program[pc + 7] = 3;
                                            pc += 8;
                                        }
                                        else
                                            errormessage(token, "ifclap", "miss enter", 4);
                                    }
                                    else
                                        errormessage(token, "ifclap", "miss then", 3);
                                }
                                else
                                    errormessage(token, "ifclap", "this parametr should be on/off", 2);
                            }
                            else
                                errormessage(token, "ifclap", "this parametr should be pulse", 1);
                        }
                        /**************ifclap****************/

                        /**************iffar****************/
                        else if (string.Compare(token, "iffar", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int ifc1 = getint(token);
                                    int temp1 = 0;
                                    if (ifc1 == 1)
                                    {
                                        if (module1 == 32 || module2 == 32)
                                            temp1 = 19;
                                        else if (module1 == 31 || module2 == 31)
                                            temp1 = 25;
                                    }
                                    else if (ifc1 == 2)
                                    {
                                        if (module1 == 32 || module2 == 32)
                                            temp1 = 22;
                                        else if (module1 == 31 || module2 == 31)
                                            temp1 = 26;
                                    }
                                    else if (ifc1 == 3)
                                    {
                                        if (module1 == 32 || module2 == 32)
                                            temp1 = 24;
                                        else if (module1 == 31 || module2 == 31)
                                            temp1 = 28;
                                    }
                                    else if (ifc1 == 4)
                                    {
                                        if (module1 == 32 || module2 == 32)
                                            temp1 = 23;
                                        else if (module1 == 31 || module2 == 31)
                                            temp1 = 27;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        int ifc2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifc3 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (ifc3 > 1023 || ifc3 < 0)
                                                    {
                                                        errormessage(token, "iffar", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = (byte)ifc2;
                                                        program[pc + 2] = (byte)temp1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(ifc3 % 256);
                                                        program[pc + 7] = (byte)(ifc3 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "iffar", "miss enter", 6);
                                            }
                                            else
                                                errormessage(token, "iffar", "miss then", 5);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int ifc3 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (ifc3 > 20)
                                                            {
                                                                errormessage(token, "iffar", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = (byte)ifc2;
                                                                program[pc + 2] = (byte)temp1;
                                                                program[pc + 3] = (byte)ifc3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "iffar", "miss enter", 8);
                                                    }
                                                    else
                                                        errormessage(token, "iffar", "miss then", 7);
                                                }
                                                else
                                                    errormessage(token, "iffar", "reg.number", 6);
                                            }
                                            else
                                                errormessage(token, "iffar", "reg.number", 5);
                                        }
                                        else
                                            errormessage(token, "iffar", "this parametr should be a number or register", 4);
                                    }
                                    else
                                        errormessage(token, "iffar", "this parametr should be a operator", 3);
                                }
                                else
                                    errormessage(token, "iffar", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "iffar command", "iffar.", 1);
                        }
                        /**************iffar****************/

                        /**************iffire****************/
                        else if (string.Compare(token, "iffire", true) == 0)
                        {
                            iftype[if1] = '\0';
                            ifstack[if1] = pc;
                            if1++;
                            token = nexttoken(text, ref inputpc);
                            if (token == ".")
                            {
                                token = nexttoken(text, ref inputpc);
                                if (tokentype(token) == 'i')
                                {
                                    int ifc1 = getint(token);
                                    int temp1 = 0;
                                    if (ifc1 == 1)
                                    {
                                        if (module1 == 72 || module2 == 72)
                                            temp1 = 22;
                                        else if (module1 == 71 || module2 == 71)
                                            temp1 = 26;
                                    }
                                    else if (ifc1 == 2)
                                    {
                                        if (module1 == 72 || module2 == 72)
                                            temp1 = 19;
                                        else if (module1 == 71 || module2 == 71)
                                            temp1 = 25;
                                    }
                                    else if (ifc1 == 3)
                                    {
                                        if (module1 == 72 || module2 == 72)
                                            temp1 = 24;
                                        else if (module1 == 71 || module2 == 71)
                                            temp1 = 28;
                                    }
                                    else if (ifc1 == 4)
                                    {
                                        if (module1 == 72 || module2 == 72)
                                            temp1 = 23;
                                        else if (module1 == 71 || module2 == 71)
                                            temp1 = 27;
                                    }
                                    token = nexttoken(text, ref inputpc);
                                    if (token == ">" || token == "<")
                                    {
                                        int ifc2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int ifc3 = getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "then")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (ifc3 > 1023 || ifc3 < 0)
                                                    {
                                                        errormessage(token, "iffire", "this parametr should be between 0 and 1023", 4);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 182;
                                                        program[pc + 1] = (byte)ifc2;
                                                        program[pc + 2] = (byte)temp1;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = 0;
                                                        program[pc + 5] = 0;
                                                        program[pc + 6] = (byte)(ifc3 % 256);
                                                        program[pc + 7] = (byte)(ifc3 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "iffire", "miss enter", 6);
                                            }
                                            else
                                                errormessage(token, "iffire", "miss then", 5);
                                        }
                                        else if (tokentype(token) == 'r')
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int ifc3 = getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == "then")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (ifc3 > 20)
                                                            {
                                                                errormessage(token, "iffire", "there are just 1-20 registers", 6);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 182;
                                                                program[pc + 1] = (byte)ifc2;
                                                                program[pc + 2] = (byte)temp1;
                                                                program[pc + 3] = (byte)ifc3;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "iffire", "miss enter", 8);
                                                    }
                                                    else
                                                        errormessage(token, "iffire", "miss then", 7);
                                                }
                                                else
                                                    errormessage(token, "iffire", "reg.number", 6);
                                            }
                                            else
                                                errormessage(token, "iffire", "reg.number", 5);
                                        }
                                        else
                                            errormessage(token, "iffire", "this parametr should be a number or register", 4);
                                    }
                                    else
                                        errormessage(token, "iffire", "this parametr should be a operator", 3);
                                }
                                else
                                    errormessage(token, "iffire", "this parametr should be a number", 2);
                            }
                            else
                                errormessage(token, "iffire command", "iffire.", 1);
                        }
                        /**************iffire****************/

                        break;
                    /***********c*************/

                    /***********r*************/
                    case 'r':
                        token = nexttoken(text, ref inputpc);
                        if (token == ".")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'i')
                            {
                                int rem1 = (byte)getint(token);
                                token = nexttoken(text, ref inputpc);
                                if (token == "=")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'r')
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (token == ".")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'i')
                                            {
                                                int rem2 = (byte)getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (token == "+" ||
                                                    token == "-" ||
                                                    token == "/" ||
                                                    token == "*" ||
                                                    token == "^" ||
                                                    token == "&" ||
                                                    token == "|")
                                                {
                                                    int rem3 = (byte)getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'r')
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (token == ".")
                                                        {
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'i')
                                                            {
                                                                int rem4 = (byte)getint(token);
                                                                token = nexttoken(text, ref inputpc);
                                                                if (tokentype(token) == 'e')
                                                                {
                                                                    endlinecount++;
                                                                    if (rem1 > 20)
                                                                    {
                                                                        errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                                    }
                                                                    else if (rem2 > 20)
                                                                    {
                                                                        errormessage(token, "math commands", "there are just 1-20 registers", 2);
                                                                    }
                                                                    else if (rem4 > 20)
                                                                    {
                                                                        errormessage(token, "math commands", "there are just 1-20 registers", 4);
                                                                    }
                                                                    else
                                                                    {
                                                                        program[pc] = (byte)(rem3);
                                                                        program[pc + 1] = (byte)(rem1);
                                                                        program[pc + 2] = (byte)(rem2);
                                                                        program[pc + 3] = (byte)(rem4);
                                                                        pc = pc + 4;
                                                                    }
                                                                }
                                                                else
                                                                    errormessage(token, "math commands", "miss Enter", 5);
                                                            }
                                                            else
                                                                errormessage(token, "math commands", "reg.number", 4);
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "reg.number", 4);
                                                    }
                                                    else if (tokentype(token) == 'i')
                                                    {
                                                        int rem4 = getint(token);
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else if (rem2 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 2);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = (byte)(rem3);
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = (byte)(rem2);
                                                                program[pc + 3] = 255;
                                                                program[pc + 4] = 0;
                                                                program[pc + 5] = 0;
                                                                program[pc + 6] = (byte)(rem4 % 256);
                                                                program[pc + 7] = (byte)(rem4 / 256);
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "miss Enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                                }
                                                else if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (rem1 > 20)
                                                    {
                                                        errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                    }
                                                    else if (rem2 > 20)
                                                    {
                                                        errormessage(token, "math commands", "there are just 1-20 registers", 2);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = 184;
                                                        program[pc + 1] = (byte)(rem1);
                                                        program[pc + 2] = 254;
                                                        program[pc + 3] = (byte)(rem2);
                                                        pc = pc + 4;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                            }
                                            else
                                                errormessage(token, "math commands", "reg.number", 2);
                                        }
                                        else
                                            errormessage(token, "math commands", "reg.number", 2);
                                    }
                                    else if (tokentype(token) == 'i')
                                    {
                                        int rem2 = getint(token);
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'e')
                                        {
                                            endlinecount++;
                                            if (rem1 > 20)
                                            {
                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                            }
                                            else
                                            {
                                                program[pc] = 184;
                                                program[pc + 1] = (byte)(rem1);
                                                program[pc + 2] = 255;
                                                program[pc + 3] = 0;
                                                program[pc + 4] = (byte)(rem2 % 256);
                                                program[pc + 5] = (byte)(rem2 / 256);
                                                program[pc + 6] = 0;
                                                program[pc + 7] = 0;
                                                pc += 8;
                                            }
                                        }
                                        else if (token == "+" ||
                                            token == "-" ||
                                            token == "/" ||
                                            token == "*" ||
                                            token == "^" ||
                                            token == "&" ||
                                            token == "|")
                                        {
                                            int rem3 = (byte)getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'r')
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (token == ".")
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'i')
                                                    {
                                                        int rem4 = (byte)getint(token);
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else if (rem4 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 4);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = (byte)(rem3);
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 255;
                                                                program[pc + 3] = (byte)(rem4);
                                                                program[pc + 4] = (byte)(rem2 % 256);
                                                                program[pc + 5] = (byte)(rem2 / 256);
                                                                program[pc + 6] = 0;
                                                                program[pc + 7] = 0;
                                                                pc += 8;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "miss Enter", 5);
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "reg.number", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "reg.number", 4);
                                            }
                                            else if (tokentype(token) == 'i')
                                            {
                                                int rem4 = getint(token);
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'e')
                                                {
                                                    endlinecount++;
                                                    if (rem1 > 20)
                                                    {
                                                        errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                    }
                                                    else
                                                    {
                                                        program[pc] = (byte)(rem3);
                                                        program[pc + 1] = (byte)(rem1);
                                                        program[pc + 2] = 255;
                                                        program[pc + 3] = 255;
                                                        program[pc + 4] = (byte)(rem2 % 256);
                                                        program[pc + 5] = (byte)(rem2 / 256);
                                                        program[pc + 6] = (byte)(rem4 % 256);
                                                        program[pc + 7] = (byte)(rem4 / 256);
                                                        pc += 8;
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "miss Enter", 5);
                                            }
                                            else
                                                errormessage(token, "math commands", "this parametr should be a number or register", 4);
                                        }
                                        else
                                            errormessage(token, "math commands", "miss Enter or unknown operator ", 3);
                                    }
                                    else if (token == "-")
                                    {
                                        token = nexttoken(text, ref inputpc);
                                        if (tokentype(token) == 'i')
                                        {
                                            int rem2 = getint(token);
                                            rem2 = -1 * rem2;
                                            token = nexttoken(text, ref inputpc);
                                            if (token == "*")
                                            {
                                                int rem3 = getint(token);
                                                if (tokentype(nexttoken(text, ref inputpc)) == 'r')
                                                {
                                                    token = nexttoken(text, ref inputpc);
                                                    if (token == ".")
                                                    {
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'i')
                                                        {
                                                            int rem4 = getint(token);
                                                            token = nexttoken(text, ref inputpc);
                                                            if (tokentype(token) == 'e')
                                                            {
                                                                endlinecount++;
                                                                if (rem1 > 20)
                                                                {
                                                                    errormessage(token, "math commands", "there are just 20 registers", 0);
                                                                }
                                                                else if (rem4 > 20)
                                                                {
                                                                    errormessage(token, "math commands", "there are just 20 registers", 4);
                                                                }
                                                                else
                                                                {
                                                                    program[pc] = (byte)(rem3);
                                                                    program[pc + 1] = (byte)(rem1);
                                                                    program[pc + 2] = 255;
                                                                    program[pc + 3] = (byte)(rem4);
                                                                    program[pc + 4] = (byte)(rem2 % 256);
                                                                    program[pc + 5] = (byte)(rem2 / 256);
                                                                    program[pc + 6] = 0;
                                                                    program[pc + 7] = 0;
                                                                    pc += 8;
                                                                }
                                                            }
                                                            else
                                                                errormessage(token, "math commands", "miss Enter", 6);
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "this parametr should be number", 5);
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "reg.num", 4);
                                                }
                                                else
                                                    errormessage(token, "math commands", "reg.num", 3);
                                            }
                                            else if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (rem1 > 20)
                                                {
                                                    errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                }
                                                else
                                                {
                                                    program[pc] = 184;
                                                    program[pc + 1] = (byte)(rem1);
                                                    program[pc + 2] = 255;
                                                    program[pc + 3] = 0;
                                                    program[pc + 4] = (byte)(rem2 % 256);
                                                    program[pc + 5] = (byte)(rem2 / 256);
                                                    program[pc + 6] = 0;
                                                    program[pc + 7] = 0;
                                                    pc += 8;
                                                }
                                            }
                                            else
                                                errormessage(token, "math commands", "this parametr should be * or enter", 2);
                                        }
                                        else
                                            errormessage(token, "math commands", "this parametr should be number", 1);
                                    }

                                    
                                    //new commands
                                    else if (tokentype(token) == 'c')
                                    {
                                        int temp1 = 0;
                                        int rem2 = 0;
                                        if (token == "7line")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 7 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 7", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            temp1 = 24;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            temp1 = 23;
                                                        }
                                                        else if (rem2 == 3)
                                                        {
                                                            temp1 = 22;
                                                        }
                                                        else if (rem2 == 4)
                                                        {
                                                            temp1 = 19;
                                                        }
                                                        else if (rem2 == 5)
                                                        {
                                                            temp1 = 28;
                                                        }
                                                        else if (rem2 == 6)
                                                        {
                                                            temp1 = 27;
                                                        }
                                                        else if (rem2 == 7)
                                                        {
                                                            temp1 = 25;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else

                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if7line. ", 6);
                                        }
                                        else if (token == "4line")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 4 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 4 ", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            if (module1 == 42 || module2 == 42)
                                                                temp1 = 22;
                                                            else if (module1 == 41 || module2 == 41)
                                                                temp1 = 26;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            if (module1 == 42 || module2 == 42)
                                                                temp1 = 23;
                                                            else if (module1 == 41 || module2 == 41)
                                                                temp1 = 27;
                                                        }
                                                        else if (rem2 == 3)
                                                        {
                                                            if (module1 == 42 || module2 == 42)
                                                                temp1 = 24;
                                                            else if (module1 == 41 || module2 == 41)
                                                                temp1 = 28;
                                                        }
                                                        else if (rem2 == 4)
                                                        {
                                                            if (module1 == 42 || module2 == 42)
                                                                temp1 = 19;
                                                            else if (module1 == 41 || module2 == 41)
                                                                temp1 = 25;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else

                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if4line. ", 6);
                                        }
                                        else if (token == "2line")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 2 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 2 ", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            if (module1 == 22)
                                                                temp1 = 23;
                                                            else if (module2 == 22)
                                                                temp1 = 23;
                                                            else if (module1 == 21)
                                                                temp1 = 27;
                                                            else if (module2 == 21)
                                                                temp1 = 27;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            if (module1 == 22)
                                                                temp1 = 24;
                                                            else if (module2 == 22)
                                                                temp1 = 24;
                                                            else if (module1 == 21)
                                                                temp1 = 28;
                                                            else if (module2 == 21)
                                                                temp1 = 28;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else

                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if4line. ", 6);
                                        }
                                        else if (token == "2light")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 2 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 2 ", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            if (module1 == 22)
                                                                temp1 = 22;
                                                            else if (module2 == 22)
                                                                temp1 = 22;
                                                            else if (module1 == 21)
                                                                temp1 = 26;
                                                            else if (module2 == 21)
                                                                temp1 = 26;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            if (module1 == 22)
                                                                temp1 = 19;
                                                            else if (module2 == 22)
                                                                temp1 = 19;
                                                            else if (module1 == 21)
                                                                temp1 = 25;
                                                            else if (module2 == 21)
                                                                temp1 = 25;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else

                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if4line. ", 6);
                                        }
                                        else if (token == "4light")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 4 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 2 ", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            if (module1 == 52 || module2 == 52)
                                                                temp1 = 22;
                                                            else if (module1 == 51 || module2 == 51)
                                                                temp1 = 26;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            if (module1 == 52 || module2 == 52)
                                                                temp1 = 23;
                                                            else if (module1 == 51 || module2 == 51)
                                                                temp1 = 27;
                                                        }
                                                        else if (rem2 == 3)
                                                        {
                                                            if (module1 == 52 || module2 == 52)
                                                                temp1 = 24;
                                                            else if (module1 == 51 || module2 == 51)
                                                                temp1 = 28;
                                                        }
                                                        else if (rem2 == 4)
                                                        {
                                                            if (module1 == 52 || module2 == 52)
                                                                temp1 = 19;
                                                            else if (module1 == 51 || module2 == 51)
                                                                temp1 = 25;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else

                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "if4line. ", 6);
                                        }
                                        else if (token == "far")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 4 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 4 ", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            if (module1 == 32 || module2 == 32)
                                                                temp1 = 19;
                                                            else if (module1 == 31 || module2 == 31)
                                                                temp1 = 25;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            if (module1 == 32 || module2 == 32)
                                                                temp1 = 22;
                                                            else if (module1 == 31 || module2 == 31)
                                                                temp1 = 26;
                                                        }
                                                        else if (rem2 == 3)
                                                        {
                                                            if (module1 == 32 || module2 == 32)
                                                                temp1 = 24;
                                                            else if (module1 == 31 || module2 == 31)
                                                                temp1 = 28;
                                                        }
                                                        else if (rem2 == 4)
                                                        {
                                                            if (module1 == 32 || module2 == 32)
                                                                temp1 = 23;
                                                            else if (module1 == 31 || module2 == 31)
                                                                temp1 = 27;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "iffar. ", 6);
                                        }
                                        else if (token == "fire")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 4 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 4 ", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            if (module1 == 72 || module2 == 72)
                                                                temp1 = 22;
                                                            else if (module1 == 71 || module2 == 71)
                                                                temp1 = 26;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            if (module1 == 72 || module2 == 72)
                                                                temp1 = 19;
                                                            else if (module1 == 71 || module2 == 71)
                                                                temp1 = 25;
                                                        }
                                                        else if (rem2 == 3)
                                                        {
                                                            if (module1 == 72 || module2 == 72)
                                                                temp1 = 24;
                                                            else if (module1 == 71 || module2 == 71)
                                                                temp1 = 28;
                                                        }
                                                        else if (rem2 == 4)
                                                        {
                                                            if (module1 == 72 || module2 == 72)
                                                                temp1 = 23;
                                                            else if (module1 == 71 || module2 == 71)
                                                                temp1 = 27;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "iffire. ", 6);
                                        }
                                        else if (token == "2servo")
                                        {
                                            token = nexttoken(text, ref inputpc);
                                            if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    rem2 = getint(token);
                                                    if (rem2 > 2 || rem2 < 1)
                                                    {
                                                        errormessage(token, "math commands", "this parametr should be between 1 and 2 ", 3);
                                                    }
                                                    else
                                                    {
                                                        temp1 = 0;
                                                        if (rem2 == 1)
                                                        {
                                                            if (module1 == 92)
                                                                temp1 = 22;
                                                            else if (module2 == 92)
                                                                temp1 = 22;
                                                            else if (module1 == 91)
                                                                temp1 = 26;
                                                            else if (module2 == 91)
                                                                temp1 = 26;
                                                        }
                                                        else if (rem2 == 2)
                                                        {
                                                            if (module1 == 92)
                                                                temp1 = 24;
                                                            else if (module2 == 92)
                                                                temp1 = 24;
                                                            else if (module1 == 91)
                                                                temp1 = 28;
                                                            else if (module2 == 91)
                                                                temp1 = 28;
                                                        }
                                                        token = nexttoken(text, ref inputpc);
                                                        if (tokentype(token) == 'e')
                                                        {
                                                            endlinecount++;
                                                            if (rem1 > 20)
                                                            {
                                                                errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                            }
                                                            else
                                                            {
                                                                program[pc] = 184;
                                                                program[pc + 1] = (byte)(rem1);
                                                                program[pc + 2] = 253;
                                                                program[pc + 3] = (byte)(temp1);
                                                                pc += 4;
                                                            }
                                                        }
                                                        else
                                                            errormessage(token, "math commands", "miss enter", 4);
                                                    }
                                                }
                                                else
                                                    errormessage(token, "math commands", "this parametershiould be a number ", 7);
                                            }
                                            else
                                                errormessage(token, "math commands", "servo. ", 6);
                                        }

                                    }

                                    

                                    //new commands
                                    else if (tokentype(token) == 'p')
                                    {
                                        {
                                            int dir = (byte)getint(token);
                                            token = nexttoken(text, ref inputpc);
                                            if (tokentype(token) == 'e')
                                            {
                                                endlinecount++;
                                                if (rem1 > 20)
                                                {
                                                    errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                }
                                                else
                                                {
                                                    program[pc] = 177;
                                                    program[pc + 1] = (byte)dir;
                                                    program[pc + 2] = (byte)rem1;
                                                    program[pc + 3] = 0;
                                                    pc += 4;
                                                }
                                            }
                                            else if (token == ".")
                                            {
                                                token = nexttoken(text, ref inputpc);
                                                if (tokentype(token) == 'i')
                                                {
                                                    int portnum = (byte)getint(token);
                                                    token = nexttoken(text, ref inputpc);
                                                    if (tokentype(token) == 'e')
                                                    {
                                                        endlinecount++;
                                                        if (portnum > 9 && dir == getint("pin"))
                                                        {
                                                            errormessage(token, "math commands", "there are just 0-9 pin s", 3);
                                                        }
                                                        else if (rem1 > 20)
                                                        {
                                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                                        }
                                                        else
                                                        {
                                                            program[pc] = 177;
                                                            program[pc + 1] = (byte)(dir+portnum+1);
                                                            program[pc + 2] = (byte)rem1;
                                                            program[pc + 3] = 0;
                                                            pc += 4;
                                                        }
                                                    }
                                                    else
                                                        errormessage(token, "math commands", "miss Enter", 3);
                                                }
                                                else
                                                    errormessage(token, "math commands", "reg.number", 2);
                                            }
                                            else
                                                errormessage(token, "math commands", "reg.number", 2);
                                        }
                                    }
                                    else
                                        errormessage(token, "math commands", "this parametr should be a number or register or port", 2);
                                }
                                else if (token == "++")
                                {
                                    token = nexttoken(text, ref inputpc);
                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (rem1 > 20)
                                        {
                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                        }
                                        else
                                        {
                                            program[pc] = 194;
                                            program[pc + 1] = 194;
                                            program[pc + 2] = (byte)rem1;
                                            program[pc + 3] = (byte)rem1;
                                            pc += 4;
                                        }
                                    }
                                    else
                                        errormessage(token, "math commands", "miss Enter", 3);
                                }
                                else if (token == "--")
                                {
                                    token = nexttoken(text, ref inputpc);

                                    if (tokentype(token) == 'e')
                                    {
                                        endlinecount++;
                                        if (rem1 > 20)
                                        {
                                            errormessage(token, "math commands", "there are just 1-20 registers", 0);
                                        }
                                        else
                                        {
                                            program[pc] = 200;
                                            program[pc + 1] = 200;
                                            program[pc + 2] = (byte)rem1;
                                            program[pc + 3] = (byte)rem1;
                                            pc = pc + 4;
                                        }
                                    }
                                    else
                                        errormessage(token, "math commands", "miss Enter", 3);
                                }
                                else
                                    errormessage(token, "math commands", " = or ++ or --", 2);
                            }
                            else
                                errormessage(token, "math commands", "reg.number", 0);
                        }
                        else
                            errormessage(token, "math commands", "reg.number", 0);
                        break;
                    /***********r*************/

                    /***********u*************/
                    case 'u':
                        string temp = token;
                        token = nexttoken(text, ref inputpc);
                        if (token == ":")
                        {
                            token = nexttoken(text, ref inputpc);
                            if (tokentype(token) == 'e')
                            {
                                endlinecount++;
                            }
                            else
                                errormessage(token, "Label", "miss Enter", 2);
                        }
                        else
                            errormessage(token, "Label", "miss \":\"", 1);
                        break;
                        /***********u*************/
                }
            }
            if (error == 0)
            {
                if (if1 == 0 && fcount == 0)
                {
                    return true;
                }
                else
                {
                    if (if1 != 0)
                        token = "if-else-endif";
                    if (fcount != 0)
                        token = "for-next";
                    errormessage("stack", token, "miss match " + token + " s", 0);
                    return false;
                }
            }
            else return false;
        }
    }
}
