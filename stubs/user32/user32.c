/* Remplaçant (stand-in) de user32.dll de Windows, qui n'existe pas sous Mono.
   Seul SendMessage est appelé (curseur de survol d'une liste, LVM_SETHOTCURSOR) : le curseur est
   déjà posé par Windows Forms, le message n'a donc rien à faire ici. */
#include <stdint.h>

intptr_t SendMessage(intptr_t hWnd, uint32_t msg, intptr_t wParam, intptr_t lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}
