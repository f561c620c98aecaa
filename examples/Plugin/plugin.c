/* Example plug-in of DradaDor: a native library that PluginsControl loads from the Plugins folder
   beside the program. It exports the four functions DllPluginDrv asks for, adds a ribbon page
   with one group and one button at its start, answers the button's click with a message and
   writes the backups it is told of on its standard output. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

typedef void (*Mensagem)(const char *msg, const char *data);
static Mensagem programa;

void setCallbackObserver(Mensagem callback) { programa = callback; }

void startPlugin(void)
{
    Dl_info info;
    char dados[4200];
    programa("message.integration.createSession", ";Plug-in");
    programa("message.integration.createGroupInSession", ";Plug-in;Exemplo");
    /* The button's image lies beside this library. */
    dladdr((void *)startPlugin, &info);
    snprintf(dados, sizeof dados, ";botaoExemplo;Plug-in;Exemplo;Ola;file://%.*s/Exemplo.png",
             (int)(strrchr(info.dli_fname, '/') - info.dli_fname), info.dli_fname);
    programa("message.integration.createButtonInSessionGroup", dados);
}

void stopPlugin(void) { }

void onMessageFromApp(const char *msg, const char *data)
{
    if (strcmp(msg, "message.integration.ButtonInSessionGroupClickEvent") == 0 && strcmp(data, ";botaoExemplo") == 0)
        programa("message.integration.showMessage", ";Ola do plug-in de exemplo!");
    else if (strcmp(msg, "message.system.createBackup") == 0)
    {
        printf("Plug-in de exemplo: backup em %s\n", data + 1);
        fflush(stdout);
    }
}
