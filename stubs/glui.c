/* Stand-in for the GLUI user-interface library: a GLUT window with one control a row. A click
   on a button calls its callback with its id; a click on a listbox steps it to its next item,
   writes that item's id into its live int and calls the callback; then the main window is
   redisplayed. GluiUpdate redraws the rows from the live ints. */
#include <GL/freeglut.h>
#include <stdlib.h>
#include <string.h>

typedef struct GLUI_Listbox {
    char *name, **texts;
    int *live, id, count, *ids; /* live is NULL for a button */
    void (*callback)(int);
} GLUI_Listbox;

typedef struct GLUI { int window, main_window, rows; GLUI_Listbox **row; } GLUI;

static void display(void) {
    GLUI *glui = glutGetWindowData();
    glClearColor(0.8f, 0.8f, 0.8f, 1);
    glClear(GL_COLOR_BUFFER_BIT);
    glLoadIdentity();
    gluOrtho2D(0, 260, glui->rows * 24, 0);
    glColor3f(0, 0, 0);
    for (int r = 0; r < glui->rows; r++) {
        GLUI_Listbox *c = glui->row[r];
        glRasterPos2i(8, r * 24 + 17);
        glutBitmapString(GLUT_BITMAP_HELVETICA_12, (unsigned char *)c->name);
        for (int i = 0; c->live && i < c->count; i++)
            if (c->ids[i] == *c->live) {
                glRasterPos2i(90, r * 24 + 17);
                glutBitmapString(GLUT_BITMAP_HELVETICA_12, (unsigned char *)c->texts[i]);
            }
    }
    glutSwapBuffers();
}

static void mouse(int button, int state, int x, int y) {
    GLUI *glui = glutGetWindowData();
    if (button != GLUT_LEFT_BUTTON || state != GLUT_DOWN || y / 24 >= glui->rows) return;
    GLUI_Listbox *c = glui->row[y / 24];
    int next = 0;
    for (int i = 0; c->live && i < c->count; i++)
        if (c->ids[i] == *c->live) next = (i + 1) % c->count;
    if (c->live && c->count) *c->live = c->ids[next];
    if (c->callback) c->callback(c->id);
    glutPostRedisplay();
    glutSetWindow(glui->main_window);
    glutPostRedisplay();
}

GLUI *GluiCreateWindow(void *master, const char *name, int flags, int x, int y) {
    GLUI *glui = calloc(1, sizeof *glui);
    glutInitWindowPosition(x, y);
    glutInitWindowSize(260, 24);
    glui->window = glutCreateWindow(name);
    glutSetWindowData(glui);
    glutDisplayFunc(display);
    glutMouseFunc(mouse);
    return glui;
}

void GluiSetMainWindow(GLUI *glui, int window) { glui->main_window = window; }

GLUI_Listbox *GluiAddListbox(GLUI *glui, const char *name, int *live, int id, void (*callback)(int)) {
    GLUI_Listbox *c = calloc(1, sizeof *c);
    c->name = strdup(name);
    c->live = live;
    c->id = id;
    c->callback = callback;
    glui->row = realloc(glui->row, ++glui->rows * sizeof *glui->row);
    glui->row[glui->rows - 1] = c;
    int current = glutGetWindow();
    glutSetWindow(glui->window);
    glutReshapeWindow(260, glui->rows * 24);
    glutSetWindow(current);
    return c;
}

void GluiAddButton(GLUI *glui, const char *name, int id, void (*callback)(int)) {
    GluiAddListbox(glui, name, NULL, id, callback);
}

int GluiListboxAddItem(GLUI_Listbox *listbox, int id, const char *text) {
    listbox->ids = realloc(listbox->ids, (listbox->count + 1) * sizeof(int));
    listbox->texts = realloc(listbox->texts, (listbox->count + 1) * sizeof(char *));
    listbox->ids[listbox->count] = id;
    listbox->texts[listbox->count++] = strdup(text);
    return 1;
}

void GluiUpdate(GLUI *glui) {
    int current = glutGetWindow();
    glutSetWindow(glui->window);
    glutPostRedisplay();
    glutSetWindow(current);
}
